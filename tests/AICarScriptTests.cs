/*
 * Xunit checks that build a car with Scene, step it in one-second frames and assert speed, yaw,
 * audio, braking and kinematic state.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class AICarScriptTests
{
    [Fact]
    public void DrivesNearThePlayerOrOnceStartedAndNeverWhenDead()
    {
        var car = Scene.Car(new Vector3(60, 0, 0));
        var agent = car.GetComponent<NavMeshAgent>();
        var audio = car.GetComponent<AudioSource>();
        // The car sits 10 units from its destination; before start is set, one frame should give
        // speed 15.
        car.transform.position = new Vector3(50, 0, 0);
        car.Frame(1);
        Assert.Equal(15, agent.speed);
        car.start = true;
        car.Frame(1);
        Assert.Equal(18, agent.speed);
        Assert.Equal(35, car.transform.rotation.y);
        Assert.True(audio.isPlaying);
        // Once the car is dead, a frame is expected to leave speed at 18 but stop the audio.
        car.GetComponent<HealthScript>().dead = true;
        car.Frame(1);
        Assert.Equal(18, agent.speed);
        Assert.False(audio.isPlaying);
    }

    [Fact]
    public void RecoversFromAHitByAVehicleOnly()
    {
        var car = Scene.Car(new Vector3(30, 0, 40));
        var body = car.GetComponent<Rigidbody>();
        // Wall has no tag, so its hit is expected not to start braking.
        var other = new GameObject("Wall");
        var hit = new Collision { gameObject = other };
        car.gameObject.SendMessage("OnCollisionEnter", hit);
        Assert.False(car.isBreaking);
        other.tag = "Vehicle";
        car.gameObject.SendMessage("OnCollisionEnter", hit);
        car.Frame(1);
        Assert.True(body.isKinematic);
        car.gameObject.SendMessage("OnCollisionEnter", hit);
        car.Frame(1);
        Assert.False(car.isBreaking || body.isKinematic);
    }
}
