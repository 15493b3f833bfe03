/*
 * Keeps a single persistent instance across scene loads: the first Awake claims the static slot
 * and marks its object to survive loading, and any later copy destroys its own object and returns
 * before that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BgSoundController : MonoBehaviour
{

    public BgSoundController()
    {
    }

    private static BgSoundController instance = null;

    public static BgSoundController Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }
}
