/*
 * Each frame turns this object smoothly to face target, blending part of the way there at a rate
 * of rotationSpeed times frame time.
 */
using UnityEngine;

public class ArrowDirection: MonoBehaviour {
    public Transform target;
    public Transform player;
    public float rotationSpeed;

    void Start()
    {
        player = GameObject.FindWithTag("Player").transform;
    }

    void Update()
    {
      transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), rotationSpeed * Time.deltaTime);
       


    }
}
