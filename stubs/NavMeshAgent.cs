// Plain stand-in for Unity's NavMeshAgent: it keeps its speed; it does not move the car.
namespace UnityEngine.AI;

public class NavMeshAgent : Component
{
    public float speed;
    public void SetDestination(Vector3 target) { }
}
