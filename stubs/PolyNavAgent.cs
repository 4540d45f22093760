// Stand-in for the PolyNav navigation agent. Path-finding around obstacles is not rebuilt: each
// frame the agent moves its transform straight toward its goal at maxSpeed world units per second of
// game time, and raises OnDestinationReached once when it gets there.
using System;
using UnityEngine;

public class PolyNavAgent : MonoBehaviour
{
    public float maxSpeed = 3.5f;
    public float mass = 20f;
    public float accelerationRate = 2f;
    public float decelerationRate = 2f;

    public event Action OnDestinationReached;

    Vector2 m_goal;
    bool m_hasPath;

    public bool SetDestination(Vector2 goal)
    {
        if (m_hasPath && goal == m_goal) return true;
        m_goal = goal;
        m_hasPath = true;
        return true;
    }

    public void Stop() { m_hasPath = false; }

    void Update()
    {
        if (!m_hasPath) return;
        Vector3 pos = transform.position;
        Vector3 next = Vector3.MoveTowards(pos, new Vector3(m_goal.x, m_goal.y, pos.z), maxSpeed * Time.deltaTime);
        transform.position = next;
        if (Vector2.Distance(next, m_goal) > 1e-4f) return;
        m_hasPath = false;
        if (OnDestinationReached != null) OnDestinationReached();
    }
}
