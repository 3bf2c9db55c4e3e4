/*
 * Plays one of two clips, picked at random, on this object's VideoPlayer when it starts.
 */
using UnityEngine;
using UnityEngine.Video;

public class emote : MonoBehaviour
{
    public int dialogorandom;



    public VideoClip[] videos;


    private VideoPlayer videoPlayer;

    void Start()
    {
        videoPlayer = GetComponent<VideoPlayer>();

        // The int overload excludes 3, so the roll is 1 or 2, choosing videos[0] or videos[1] with
        // equal odds.
        dialogorandom = Random.Range(1, 3);
        switch (dialogorandom)
        {
            case 1:

                videoPlayer.clip = videos[0];
                break;
            case 2:

                videoPlayer.clip = videos[1];
                break;
            default:
                Debug.Log("Diálogo no válido");
                break;
        }
        videoPlayer.Play();

    }
}
