// Plain stand-in for Unity's NavMeshAgent: it keeps its speed and destination; it does not move the car.
namespace UnityEngine.AI;

public class NavMeshAgent : Component
{
    public float speed;
    public Vector3 destination;
    public void SetDestination(Vector3 target) => destination = target;
}
