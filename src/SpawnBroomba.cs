using UnityEngine;
using UnityEngine.SceneManagement;

public class SpawnBroomba : MonoBehaviour
{
    public GameObject myPrefab;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Called from outside, such as a button, and places a new copy of the prefab at the world
    /// origin with no rotation.
    /// </summary>
    public void spawnBroomba() {
        Instantiate(myPrefab,new Vector3(0,0,0),Quaternion.identity);
    }
}
