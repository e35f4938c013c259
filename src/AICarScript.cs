/*
 * Drives a NavMeshAgent car toward a destination Transform, but only once the start flag is set or
 * the player vehicle comes within 40 units. Each frame, Movement eases the agent speed toward
 * maxSpeed (or toward minSpeed while braking), adjusts engine sound, re-targets the agent and
 * turns the body. A hit from the player vehicle starts braking, and a coroutine later restores
 * normal acceleration.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

public class AICarScript : MonoBehaviour
{
    public Transform destination;

    NavMeshAgent agent;

    AudioSource carAudio;
    public AudioClip[] carSounds;

    [HideInInspector]
    public bool isReachedDestination;

    public float minSpeed = 15f;
    public float maxSpeed = 25f;
    public float steerValue = 35f;

    /// <summary>
    /// This is a rate in speed units per second, not a duration: at 3, going from 15 to 25 takes
    /// about 3.3 seconds, and a collision drops it to 0.5.
    /// </summary>
    [HideInInspector]
    public float timeToReachSpeed = 3;
    public bool isBreaking;

    public bool start;
    bool canRun;

    ScriptManager gm;
    Transform player;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        agent.speed = minSpeed;
        carAudio = GetComponent<AudioSource>();

        gm = GameObject.Find("GameManager").GetComponent<ScriptManager>();
        player = GameObject.FindGameObjectWithTag("Vehicle").transform;

    }
    // Update is called once per frame
    void Update()
    {
        // Engine audio stops and all movement is skipped while dead, paused, without a destination
        // or after arrival.
        if (GetComponent<HealthScript>().dead || Time.timeScale <= 0 || !destination || isReachedDestination)
        {
            GetComponent<AudioSource>().Stop();
            return;
        }

        canRun = start || CheckDistance();

        if (canRun)
        {
            Movement();
        }
    }

    bool CheckDistance()
    {
        return Vector3.Distance(transform.position, player.position) < 40;
    }

    void OnCollisionEnter(Collision col)
    {
        // Checking isBreaking keeps repeated contacts from starting overlapping coroutines, since
        // it stays true until the coroutine ends.
        if (col.gameObject.CompareTag("Vehicle") && !isBreaking)
        {
            isBreaking = true;
            timeToReachSpeed = 0.5f;
            StartCoroutine(StableAfterCollision(1));
        }
    }

    void SetAgentSpeed(float targetSpeed)
    {
        agent.speed = Mathf.MoveTowards(agent.speed, targetSpeed, timeToReachSpeed * Time.deltaTime);
    }

    void Steering()
    {
        Quaternion targetRotation = Quaternion.LookRotation(destination.position - transform.position);
        transform.rotation = Quaternion.RotateTowards(transform.rotation, targetRotation, Time.deltaTime * steerValue);

        // Zeroing the z angle keeps the body from rolling while it turns.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, 0);
    }

    void Movement()
    {
        if (agent.speed < maxSpeed && !isBreaking)
        {
            SetAgentSpeed(maxSpeed);
            SetCarSound(0.4f, 1.4f);
        }
        else if (isBreaking)
        {
            SetAgentSpeed(minSpeed);
        }
        else
        {
            SetCarSound(0.3f, 1.1f);
        }

        agent.SetDestination(destination.position);
        Steering();
    }

    IEnumerator StableAfterCollision(float time)
    {       
        yield return new WaitForSeconds(time);
        // After one second the body goes kinematic for another second, then physics and the normal
        // rate of 3 return.
        GetComponent<Rigidbody>().isKinematic = true;
        yield return new WaitForSeconds(1);
        isBreaking = false;

        GetComponent<Rigidbody>().isKinematic = false;
        timeToReachSpeed = 3;
    }

    void SetCarSound(float targetVolume, float targetPitch)
    {
        // Volume moves 0.05 and pitch 0.07 per second, so the sound lags well behind speed
        // changes.
        carAudio.volume = Mathf.MoveTowards(carAudio.volume, targetVolume, 0.05f * Time.deltaTime);
        carAudio.pitch = Mathf.MoveTowards(carAudio.pitch, targetPitch, 0.07f * Time.deltaTime);

        if (!carAudio.isPlaying)
        {
            carAudio.Play();
        }
    }
}
