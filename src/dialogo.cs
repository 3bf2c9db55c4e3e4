/*
 * Picks one video clip at random when the object starts, assigns it to the VideoPlayer on the same
 * object and starts playback.
 */
using UnityEngine;
using UnityEngine.Video;

public class dialogo : MonoBehaviour
{
    public int dialogorandom;



    public VideoClip[] videos;


    private VideoPlayer videoPlayer;

    void Start()
    {
        // The VideoPlayer must sit on this same object, and its clip is replaced before Play is
        // called.
        videoPlayer = GetComponent<VideoPlayer>();
        
        // The int overload of Random.Range excludes the upper bound, so the roll is 1 to 10, and
        // each case plays videos[roll - 1]. For example, a roll of 4 plays videos[3], so the array
        // needs at least ten entries.
        dialogorandom = Random.Range(1, 11);
        switch (dialogorandom)
        {
            case 1:
              
                videoPlayer.clip = videos[0];
                break;
            case 2:
               
                videoPlayer.clip = videos[1];
                break;
            case 3:
            
                videoPlayer.clip = videos[2];
                break;
            case 4:
             
              
                videoPlayer.clip = videos[3];
                break;
            case 5:
             
                videoPlayer.clip = videos[4];
                break;
            case 6:
             
 
                videoPlayer.clip = videos[5];
                break;
            case 7:
                
                videoPlayer.clip = videos[6];
                break;
            case 8:
                
                videoPlayer.clip = videos[7];
                break;
            case 9:
              
                videoPlayer.clip = videos[8];
                break;
            case 10:
              
                videoPlayer.clip = videos[9];
                break;
            case 11:
                
                videoPlayer.clip = videos[10];
                break;
            default:
                Debug.Log("Diálogo no válido");
                break;
        }
        videoPlayer.Play();
       
    }

}
