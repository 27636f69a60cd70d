/*
 * Moves a Rigidbody character each physics step from two Joystick inputs, one for travel and one
 * for aim, and picks which of eight Animator bools is on from how the aim direction relates to the
 * travel direction. FixedUpdate reads both sticks and passes the values to Move, which skips
 * everything except the Dus check while takla or Dus is true. The public methods Takla and
 * TaklaEvent bracket a period in which takla freezes Move and namlular is hidden. Slowla, and Dus
 * turning true, each start a timed coroutine that restores state later. speed is shared state: it
 * scales both the travel step and the aim vector, so changing it also moves the Ates threshold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    /// <summary>
    /// Its Animator is cached in Awake as üstanim and gets the same Takla bool as this object's own
    /// Animator. The reference must be set before Awake runs.
    /// </summary>
    public GameObject üst;
    private Animator üstanim;
    /// <summary>
    /// Its activeInHierarchy state is one of the two conditions for Ates. Takla hides it, and
    /// lazerac and duzelt show it again after their delays.
    /// </summary>
    public GameObject namlular;
    /// <summary>
    /// Holds the AudioSource that yavaslat plays. It must be assigned before Awake, which reads the
    /// component from it.
    /// </summary>
    public GameObject yanmasesobje;
    /// <summary>
    /// Raw travel stick values copied in FixedUpdate. Move has parameters with the same names, so
    /// inside Move the values come from the call arguments, not these fields.
    /// </summary>
    private float Horizontal;
    private float Vertical;
    /// <summary>
    /// Aim stick values already multiplied by speed and the step time, so they are small next to
    /// the stick's own reading. The 0.08 and 0.01 thresholds in Move apply to these scaled values.
    /// </summary>
    private float AimH;
    private float AimV;
    /// <summary>
    /// Displacement applied in this physics step, rebuilt on every Move call from the travel stick.
    /// Its length is speed times the step time, not the stick deflection.
    /// </summary>
    public Vector3 movement;
    public Vector3 lastAim;
    /// <summary>
    /// Animator on this object. It receives the eight direction bools set in Move and the Takla
    /// bool.
    /// </summary>
    private Animator anim;
    /// <summary>
    /// Moved only through MovePosition in Move. Rotation bypasses it and is written to the
    /// transform.
    /// </summary>
    private Rigidbody rb;
    /// <summary>
    /// Read in FixedUpdate for travel. Only its direction matters, because Move normalizes the
    /// vector.
    /// </summary>
    public Joystick joystick;
    /// <summary>
    /// Read in FixedUpdate for aim. Here the deflection does matter, since Move compares the scaled
    /// length with 0.08 to set Ates.
    /// </summary>
    public Joystick aimstick;
    public GameObject Smg;
    public GameObject Pistol;
    /// <summary>
    /// Shared by travel and aim scaling. It starts at 6, yavaslat drops it to 4 and then writes 7,
    /// so the previous value is not restored after a slowdown.
    /// </summary>
    public float speed = 6f;
    /// <summary>
    /// True between Takla and TaklaEvent. While set, Move skips travel, rotation, Ates and the
    /// animator bools.
    /// </summary>
    private bool takla;
    /// <summary>
    /// Recomputed only while Move runs its main block. During takla or Dus it keeps the value it
    /// had when that block last ran.
    /// </summary>
    public bool Ates;
    /// <summary>
    /// When true, Move freezes travel and starts duzelt, which sets it back to false after 2.2
    /// seconds.
    /// </summary>
    public bool Dus;
    /// <summary>
    /// Cached in Awake from yanmasesobje and played at the start of every slowdown.
    /// </summary>
    private AudioSource yanmases;
    /// <summary>
    /// Keeps only one duzelt waiting per Dus period. It is set as the coroutine starts and cleared
    /// after the wait.
    /// </summary>
    private bool dusmekontrol;

    
    /// <summary>
    /// Caches components once. GetComponent returns null when a component is missing, and the first
    /// SetBool, MovePosition or Play on it then throws, so the Animator and Rigidbody must sit on
    /// this object.
    /// </summary>
    private void Awake()
    {
        üstanim = üst.GetComponent<Animator>();
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody>();
        lastAim.z = 0.01f;
         yanmases = yanmasesobje.GetComponent<AudioSource>();

    }

    /// <summary>
    /// Runs at the fixed physics rate, so Time.deltaTime here and in Move gives the fixed step.
    /// With a 0.02 s step and speed 6, a full aim push becomes 0.12, and one travel step moves 0.12
    /// units, or 6 units a second.
    /// </summary>
    private void FixedUpdate()
    {
        // Travel values are passed unscaled. Move applies speed only after normalizing.
        Horizontal = joystick.Horizontal;
        Vertical = joystick.Vertical;
        // Scaling the aim by speed ties the firing threshold to speed. At a 0.02 s step and speed
        // 6 the factor is 0.12, so the stick must be pushed to about 0.67 of full length to reach
        // 0.08. At speed 4 the factor is 0.08 and only a full push reaches it. At speed 7 it is
        // 0.14, so about 0.57 is enough.
        AimH = aimstick.Horizontal * speed * Time.deltaTime;
        AimV = aimstick.Vertical * speed * Time.deltaTime;
        // Arguments are given as AimV then AimH, matching the order of Move's parameter list.
        Move(Horizontal, Vertical, AimV, AimH);
       

    }

    /// <summary>
    /// Applies one physics step of travel, rotation, Ates and animator state. The Dus check comes
    /// first so that the restoring coroutine starts even while the rest is frozen.
    /// </summary>
    private void Move(float Horizontal, float Vertical, float AimV, float AimH)
    {
        // duzelt sets dusmekontrol before its first yield, so on the next step this test fails and
        // no second coroutine is stacked while one is waiting.
        if( Dus == true && dusmekontrol ==false)
         {
             StartCoroutine(duzelt());
         }

        // While either flag is set, the character stays still and keeps its previous rotation,
        // Ates value and animator bools.
        if (takla == false && Dus == false) 
        {

     
            // hedef holds the scaled aim in the XZ plane. A zero vector means the aim stick is
            // centred.
            Vector3 hedef = new Vector3(AimH, 0f, AimV);
            // LookRotation needs a non-zero direction, so the turn is skipped when hedef is zero.
            if (hedef.magnitude > 0f)
            {
                // Lerp with 0.3 moves the rotation 30 percent of the remaining way toward the aim
                // on every step. While standing still, the body therefore turns smoothly over
                // several steps rather than snapping.
                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(hedef), 0.3f);
            }
            // Y is forced to 0 so travel stays on the XZ plane.
            movement.Set(Horizontal, 0f, Vertical);
            // normalized makes any non-zero stick deflection move at full speed. A centred stick
            // stays a zero vector, since normalizing zero gives zero, and that sends control to
            // the idle branch below.
            movement = movement.normalized * speed * Time.deltaTime;
            // Both the scaled aim length and an active namlular are needed. See FixedUpdate for
            // how the 0.08 threshold shifts with speed.
            if (hedef.magnitude >= 0.08f && namlular.activeInHierarchy)
            {
                Ates = true;
            }
            else
            {
                Ates = false;
            }


            // Any travel input, however small, counts as moving here, because after normalizing
            // the length is always speed times the step.
            if (movement.magnitude > 0f)
            {
                // MovePosition takes an absolute target, so it gets the current position plus this
                // step's displacement.
                rb.MovePosition(transform.position + movement);
                // Without aim, the body faces where it travels and only kos is set. Every branch
                // below instead snaps rotation to hedef, overriding the Lerp above. If the aim is
                // non-zero but both its x and z lie inside the ±0.01 band, for example (0.005, 0,
                // 0.005) from a tiny stick push, no branch matches. Rotation then comes only from
                // the Lerp, and the bools keep their values from the previous step.
                if (hedef.magnitude <= 0f) {
                    // LookRotation(movement) has a valid direction here because this block runs
                    // only when movement is non-zero.
                    transform.rotation = Quaternion.LookRotation(movement);

                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("kos", true);
                }else if (hedef.z >= 0.01f && hedef.x <= 0.01f && movement.z <= -0.01f && movement.x <= 0.01f)
                {
                    
                    // Branches below are tested in order, and the first match wins. The hedef
                    // tests split the aim into regions with a ±0.01 dead band, and the movement
                    // tests place the travel relative to it. This first group takes aim with z ≥
                    // 0.01 and x ≤ 0.01. Example: aim (0, 0, 0.12) with travel (0, 0, -0.12)
                    // matches here and turns on geri.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    // The seven other bools are switched off before one is set, so after this
                    // branch exactly one of the eight is true. The later branches follow the same
                    // pattern with a different bool.
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", true);
                }
                else if (hedef.z >= 0.01f && hedef.x <= 0.01f && movement.z >= 0.01f && movement.x <= 0.01f)
                {
                    // Example: aim (0, 0, 0.12) with travel (0, 0, 0.12) fails the branch above,
                    // since movement.z is not ≤ -0.01, and lands here with kos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", true);

                }
                else if (hedef.z >= 0.01f && hedef.x <= 0.01f && movement.z <= 0.01f && movement.z > -0.01f && movement.x >= 0.01f)
                {
                    // The movement.z window from -0.01 to 0.01 picks travel almost purely along
                    // +x. Example: travel (0.12, 0, 0) under a forward aim comes here and sets
                    // sagKos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", true);


                }
                else if (hedef.z >= 0.01f && hedef.x <= 0.01f && movement.x <= -0.01f && movement.z <= 0.01f)
                {
                    // Example: travel (-0.12, 0, 0) under aim (0, 0, 0.12) fails the three
                    // branches above on movement.z or movement.x and sets solKos here.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", true);



                }
                else if (hedef.z >= 0.01f && hedef.x <= 0.01f && movement.x >= 0.01f && movement.z >= 0.01f)
                {

                        // Example: aim (0, 0, 0.12) with travel (0.085, 0, 0.085) fails the four
                        // branches above and lands here with sagOncapraz, because movement.z lies
                        // outside the window of the sagKos branch.
                        transform.rotation = Quaternion.LookRotation(hedef);
                        anim.SetBool("sagGericapraz", false);
                        anim.SetBool("solGericapraz", false);
                        anim.SetBool("solOncapraz", false);
                        anim.SetBool("kos", false);
                        anim.SetBool("geri", false);
                        anim.SetBool("sagKos", false);
                        anim.SetBool("solKos", false);

                        anim.SetBool("sagOncapraz", true);

                    

                }
                else if (hedef.z >= 0.01f && hedef.x <= 0.01f && movement.x <= -0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", true);
                }
                else if (hedef.z >= 0.01f && hedef.x <= 0.01f && movement.x <= -0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", true);
                }
                 else if(hedef.z >= 0.01f && hedef.x <= 0.01f && movement.x >= 0.01f && movement.z <= -0.01f) {
                    // Example: aim (0, 0, 0.12) with travel (0.085, 0, -0.085) fails every earlier
                    // branch of this group on a movement test and sets sagGericapraz.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", true);
                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z <= 0.01f)
                {
                    // Second group: aim with z ≤ 0.01 and x ≥ 0.01. Example: aim (0.12, 0, 0) with
                    // travel (0.12, 0, 0) fails every earlier branch on hedef.z ≥ 0.01 and matches
                    // here, turning on kos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", true);
                    anim.SetBool("geri", false);
                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z <= 0.01f)
                {
                    // Example: under aim (0.12, 0, 0), travel (-0.12, 0, 0) fails the branch above
                    // on movement.x and sets geri.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", true);
                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f && movement.x <= 0.01f && movement.z >= 0.01f)
                {
                    // Example: under the same aim, travel (0, 0, 0.12) fails both branches above
                    // on movement.x and sets solKos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", true);
                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f  && movement.x <= 0.01f && movement.z <= -0.01f)
                {
                    // Example: travel (0, 0, -0.12) under aim (0.12, 0, 0) reaches this branch and
                    // sets sagKos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagKos", true);
                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z >= 0.01f)
                {

                    // Example: for aim (0.12, 0, 0) and travel (0.085, 0, 0.085), the first branch
                    // of this group fails because movement.z is above 0.01. The tests then fall
                    // through to here, and solOncapraz is set.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);

                    anim.SetBool("solOncapraz", true);


                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", true);
                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", true);
                }
                else if (hedef.z <= 0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", true);
                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x <= 0.01f && movement.z >= 0.01f)
                {
                    // Third group: aim with z ≤ -0.01 and x ≤ 0.01. Example: aim (0, 0, -0.12)
                    // with travel (0, 0, 0.12) fails both earlier groups on their hedef tests and
                    // sets geri here.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("geri", true);
                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x <= 0.01f && movement.z <= -0.01f)
                {
                    // Example: under aim (0, 0, -0.12), travel (0, 0, -0.12) fails the branch
                    // above on movement.z and sets kos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", true);
                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x <= -0.01f && movement.z <= 0.01f)
                {
                    // Example: travel (-0.12, 0, 0) under that aim fails the two branches above,
                    // because movement.z is 0, and sets sagKos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("sagKos", true);
                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x >= 0.01f && movement.z <= 0.01f)
                {
                    // Example: travel (0.12, 0, 0) under aim (0, 0, -0.12) reaches this branch and
                    // sets solKos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("geri", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", true);
                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x <= -0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                        anim.SetBool("geri", false);
                        anim.SetBool("solOncapraz", false);
                        anim.SetBool("solGericapraz", false);
                        anim.SetBool("sagGericapraz", false);
                        anim.SetBool("kos", false);
                        anim.SetBool("sagKos", false);

                        anim.SetBool("solKos", false);

                        anim.SetBool("sagOncapraz", true);

                    

                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x >= 0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                        anim.SetBool("geri", false);
                        anim.SetBool("solGericapraz", false);
                        anim.SetBool("sagGericapraz", false);
                        anim.SetBool("kos", false);
                        anim.SetBool("sagKos", false);
                        anim.SetBool("solKos", false);
                        anim.SetBool("sagOncapraz", false);

                        anim.SetBool("solOncapraz", true);

                                       

                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x <= -0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("geri", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", true);
                }
                else if (hedef.z <= -0.01f && hedef.x <= 0.01f && movement.x >= 0.01f && movement.z >= 0.01f)
                {
                    // Example: aim (0, 0, -0.12) with travel (0.085, 0, 0.085) fails every earlier
                    // branch of this group and sets solGericapraz.
                    transform.rotation = Quaternion.LookRotation(hedef);
                   
                    anim.SetBool("geri", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", true);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x <= -0.01f && movement.z <= 0.01f)
                {
                    // Fourth group: aim with z ≤ 0.01 and x ≤ -0.01. Example: aim (-0.12, 0, 0)
                    // fails the first three groups, because its z is 0 and its x is negative. With
                    // travel (-0.12, 0, 0) it matches here and sets kos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", true);
                    anim.SetBool("geri", false);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x >= 0.01f && movement.z <= 0.01f)
                {
                    // Example: under aim (-0.12, 0, 0), travel (0.12, 0, 0) sets geri.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", true);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x <= 0.01f && movement.z <= -0.01f)
                {
                    // Example: under that aim, travel (0, 0, -0.12) fails both branches above on
                    // movement.x and sets solKos.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", true);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x <= 0.01f && movement.z >= 0.01f)
                {
                    // Example: travel (0, 0, 0.12) under aim (-0.12, 0, 0) fails the first branch
                    // of this group on movement.z and sets sagKos here.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("sagKos", true);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x <= -0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", true);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x <= -0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", true);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x >= 0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", true);
                }
                else if (hedef.z <= 0.01f && hedef.x <= -0.01f && movement.x >= 0.01f && movement.z >= 0.01f)
                {
                    // Example: aim (-0.12, 0, 0) with travel (0.085, 0, 0.085) fails every earlier
                    // branch of this group and sets sagGericapraz.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", true);
                }
                else if (hedef.z>= 0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z >= 0.01f)
                {
 
                        // Fifth group: aim with both z and x ≥ 0.01. Example: aim (0.085, 0,
                        // 0.085) fails the first four groups on one of its components. With travel
                        // (0.085, 0, 0.085) it matches here and sets kos.
                        transform.rotation = Quaternion.LookRotation(hedef);

                        anim.SetBool("sagOncapraz", false);

                        anim.SetBool("geri", false);
                        anim.SetBool("sagKos", false);
                        anim.SetBool("solKos", false);
                        anim.SetBool("solOncapraz", false);
                        anim.SetBool("solGericapraz", false);
                        anim.SetBool("sagGericapraz", false);
                        anim.SetBool("kos", true);



                    

                }
                else if (hedef.z >= 0.01f && hedef.x >= 0.01f && movement.x <= 0.01f && movement.z >= 0.01f)
                {

                        // Example: under aim (0.085, 0, 0.085), travel (0, 0, 0.12) fails the
                        // branch above on movement.x and sets solOncapraz.
                        transform.rotation = Quaternion.LookRotation(hedef);
                        anim.SetBool("sagOncapraz", false);

                        anim.SetBool("geri", false);
                        anim.SetBool("sagKos", false);
                        anim.SetBool("solKos", false);
                        anim.SetBool("solOncapraz", true);
                        anim.SetBool("solGericapraz", false);
                        anim.SetBool("sagGericapraz", false);
                        anim.SetBool("kos", false);


                    

                }
                else if (hedef.z >= 0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z <= 0.01f)
                {
                    // Example: under that aim, travel (0.12, 0, 0) fails both branches above and
                    // sets sagOncapraz.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", true);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);

                }
                else if (hedef.z >= 0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", true);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);

                }
                else if (hedef.z >= 0.01f && hedef.x >= 0.01f && movement.x <= 0.01f && movement.z <= -0.01f)
                {
                    // Example: travel (0, 0, -0.12) under aim (0.085, 0, 0.085) fails every
                    // earlier branch of this group on movement.x or movement.z and sets
                    // sagGericapraz.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", true);
                    anim.SetBool("kos", false);

                }
                else if (hedef.z >= 0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", true);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);

                }
                else if (hedef.z >= 0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z <= 0.01f)
                {
                    // Example: travel (-0.12, 0, 0) under aim (0.085, 0, 0.085) reaches this
                    // branch, because movement.z is 0, and sets solGericapraz.
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", true);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);

                }
                else if (hedef.z >= 0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", true);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);

                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", true);
              

                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z <= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("solOncapraz", true);
                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x <= 0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("sagOncapraz", true);
                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("solKos", true);
                 
                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z <= -0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("sagKos", true);
                    
                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x <= 0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("solGericapraz", true);

                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z >= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("sagGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("geri", true);

                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x <= -0.01f && movement.z <= 0.01f)
                {
                    transform.rotation = Quaternion.LookRotation(hedef);
                    
                    anim.SetBool("sagOncapraz", false);
                    anim.SetBool("geri", false);
                    anim.SetBool("sagKos", false);
                    anim.SetBool("solKos", false);
                    anim.SetBool("solOncapraz", false);
                    anim.SetBool("solGericapraz", false);
                    anim.SetBool("kos", false);
                    anim.SetBool("sagGericapraz", true);

                }
                else if (hedef.z <= -0.01f && hedef.x >= 0.01f && movement.x >= 0.01f && movement.z <= -0.01f)
                {

                        transform.rotation = Quaternion.LookRotation(hedef);

                        anim.SetBool("sagOncapraz", false);
                        anim.SetBool("geri", false);
                        anim.SetBool("sagKos", false);
                        anim.SetBool("solKos", false);
                        anim.SetBool("solOncapraz", false);
                        anim.SetBool("solGericapraz", false);
                        anim.SetBool("sagGericapraz", false);
                        anim.SetBool("kos", true);


                


                }




            }

            else
            {
                // With no travel input, all eight bools are cleared. Ates and the smoothed aim
                // turn above still apply, so the body can rotate in place.
                anim.SetBool("sagGericapraz", false);
                anim.SetBool("solGericapraz", false);
                anim.SetBool("solOncapraz", false);
                anim.SetBool("sagOncapraz", false);
                anim.SetBool("sagKos", false);
                anim.SetBool("solKos", false);
                anim.SetBool("geri", false);
                anim.SetBool("kos", false);
            }

        }
    }

    private void Turning(float AimV, float AimH)
    {
    }
    /// <summary>
    /// Starts the takla period. Both Animators get the Takla bool, Move stops from the next physics
    /// step, and namlular is hidden, so Ates cannot become true until it is shown again. TaklaEvent
    /// has to be called to end the period, because nothing in Move clears takla.
    /// </summary>
    public void Takla()
    {
        anim.SetBool("Takla", true);
        üstanim.SetBool("Takla", true);
        takla = true;

        namlular.SetActive(false);
        
    }

    /// <summary>
    /// Ends the takla period, and Move resumes on the next step. namlular comes back only 0.4
    /// seconds later through lazerac, so Ates stays false for that window even with the aim stick
    /// pushed.
    /// </summary>
    public void TaklaEvent()
    {
        anim.SetBool("Takla", false);
        üstanim.SetBool("Takla", false);
        takla = false;
        StartCoroutine(lazerac());
      
    }

    /// <summary>
    /// WaitForSeconds counts scaled game time, so a time scale of zero would keep namlular hidden.
    /// </summary>
    IEnumerator lazerac()
    {
        
        yield return new WaitForSeconds(0.4f);
        namlular.SetActive(true);
    }

    /// <summary>
    /// Every call starts its own coroutine, and calls are not merged. Example: calls at 0 s and 0.5
    /// s give speed 4 at 0 s, 7 at 0.8 s while the second is still waiting, and 7 again at 1.3 s.
    /// </summary>
    public void Slowla()
    {
        StartCoroutine(yavaslat());
    }

    /// <summary>
    /// Plays the sound first, then holds speed at 4 for 0.8 seconds. Because speed also scales the
    /// aim, a full aim push gives only 0.08 with a 0.02 s step during this window, which is exactly
    /// the Ates threshold.
    /// </summary>
    IEnumerator yavaslat()
    {
            yanmases.Play();
        speed = 4f;
        yield return new WaitForSeconds(0.8f);
        // Writes a fixed 7 rather than the value speed had before the slowdown, so the starting 6
        // is not restored.
        speed = 7f;
    }
    /// <summary>
    /// Sets dusmekontrol before yielding so that the check in Move sees it on the next step. After
    /// 2.2 seconds it clears Dus, shows namlular and lowers the guard, so a later Dus can start a
    /// new wait.
    /// </summary>
    IEnumerator duzelt()
    {
        dusmekontrol = true;
        yield return new WaitForSeconds(2.2f);
        Dus = false;
        namlular.SetActive(true);
          dusmekontrol = false;
    }
}
