using System.Linq;
using UnityEngine;

/// <summary>
/// Each frame this object steps toward a randomly chosen entry of the pool's enemy target list.
/// </summary>
public class mover : MonoBehaviour
{
    private Transform enemyTarget;
    public ObjectPool objectPool;
    public bool isMoving;
    public float speed;

    public float maxDistance = 20f;

    // Start is called before the first frame update
    void Start()
    {

         objectPool = GameObject.FindGameObjectWithTag("GameController").GetComponent<ObjectPool>();
    }

    // Update is called once per frame
    void Update()
    {
        int dictLength = objectPool.enemyTargetList.Count;

        // The int overload of Random.Range excludes the upper bound, so the index stays in
        // 0..Count-1. An empty list makes ElementAt throw.
        int randomIndex = Random.Range(0, dictLength);

        enemyTarget = objectPool.enemyTargetList.Values.ElementAt(randomIndex);


        // maxDistance is the step per second, scaled by the frame time.
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, enemyTarget.position, maxDistance * Time.deltaTime);
    }
}
