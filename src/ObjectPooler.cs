/*
 * Hands out reusable copies of one prefab: the first inactive copy in the list is returned, or
 * else a new inactive copy is made, kept and returned.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPooler : MonoBehaviour
{
    public GameObject pooledObject;

    List<GameObject> pooledObjects = new List<GameObject>();

    public GameObject GetPooledObject()
    {
        // Drops entries whose objects were destroyed elsewhere, so the loop below reads
        // activeInHierarchy only on live objects.
        pooledObjects.RemoveAll(obj => obj == null);
        for (int i = 0; i < pooledObjects.Count; i++)
        {
            if (!pooledObjects[i].activeInHierarchy)
            {
                return pooledObjects[i];
            }
        }

        // New copies start inactive like reused ones, so the caller always has to activate what it
        // gets.
        GameObject newObj = Instantiate(pooledObject);
        newObj.SetActive(false);
        pooledObjects.Add(newObj);
        return newObj;
    }
}
