/*
 * Runs the car toward (30, 0, 40) for 50 frames of 0.1 s, printing speed, yaw in degrees and
 * braking each frame; frame 21 reports a collision with Player, which Scene tags Vehicle.
 */
using UnityEngine;
using UnityEngine.AI;

var car = Scene.Car(new Vector3(30, 0, 40));
for (var i = 1; i <= 50; i++)
{
    if (i == 21) car.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find("Player") });
    car.Frame(0.1f);
    Console.WriteLine($"{i / 10f:0.0} s: speed {car.GetComponent<NavMeshAgent>().speed:0.00}, yaw {car.transform.rotation.y:0.0}, braking {car.isBreaking}");
}

// Does the engine's part: lays out the scene and sends Start.
public static class Scene
{
    public static AICarScript Car(Vector3 destination)
    {
        // Empties the static list so that a second call finds no objects from the last scene.
        GameObject.all.Clear();
        new GameObject("GameManager", typeof(ScriptManager));
        new GameObject("Player") { tag = "Vehicle" };
        var car = new GameObject("Car", typeof(NavMeshAgent), typeof(AudioSource), typeof(Rigidbody), typeof(HealthScript), typeof(AICarScript));
        car.GetComponent<AICarScript>().destination = new GameObject("Destination") { transform = { position = destination } }.transform;
        car.SendMessage("Start");
        return car.GetComponent<AICarScript>();
    }
}
