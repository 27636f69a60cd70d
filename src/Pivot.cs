/*
 * Draws a sphere gizmo of adjustable size and color at this object's position.
 */
using UnityEngine;
[ExecuteInEditMode]
public class Pivot : MonoBehaviour
{
    public float gizmosize = 0.75f;
    public Color gizmocolor = Color.yellow;
    private void OnDrawGizmos()
    {
        Gizmos.color = gizmocolor;
        Gizmos.DrawSphere(transform.position, gizmosize);
    }
}
