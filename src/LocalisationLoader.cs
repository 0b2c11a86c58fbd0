/*
 * Checks every frame whether the LocalisationManager has finished loading its language file, and
 * once it has, asks SceneLoader for the next scene.
 */
using UnityEngine;

public class LocalisationLoader : MonoBehaviour
{

    LocalisationManager localisationManager;
    SceneLoader sceneLoader;

    private void Awake()
    {
        localisationManager = FindObjectOfType<LocalisationManager>();
        sceneLoader = FindObjectOfType<SceneLoader>();
    }


    // Update is called once per frame
    void Update()
    {
        if (localisationManager.GetIsReady())
        {
            sceneLoader.LoadNextScene();
        }
    }
}
