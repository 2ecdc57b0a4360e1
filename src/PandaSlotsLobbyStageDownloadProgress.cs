/*
 * Drives a stage download indicator: Awake hides the group, StartDownloadSequence shows it with an
 * empty bar, SetProgress widens the clipped bar as progress arrives, and FinishDownloadSequence
 * hides it again.
 */
using UnityEngine;
using GoKit;

public class PandaSlotsLobbyStageDownloadProgress : MonoBehaviour 
{
    public GameObject _stageDownloadGroup;
    public tk2dSprite _downloadingTextSprite;
    public tk2dClippedSprite _downloadProgressSprite;
    public GameObject _stageButton;

	private void Awake () 
    {
        this.SetVisibility(false);
    }
	
	private void Start () 
    {
	
	}
	
	private void Update () 
    {
    
	}

    private void SetVisibility(bool show)
    {
        this._stageDownloadGroup.SetActive(show);
    }
	
    public void StartDownloadSequence()
    {
        this.SetVisibility(true);
        this.SetProgress(0f);
    }
	
    public void FinishDownloadSequence()
    {
        this.SetVisibility(false);
    }

    public void SetProgress(float progress)
    {
        // Only the clip width changes, kept within the sprite's 0..1 clip range, so 1.4 fills the
        // bar and -0.2 empties it.
        float real_progress = Mathf.Clamp(progress, 0f, 1f);

        Rect clip_rect = _downloadProgressSprite.ClipRect;
        clip_rect.width = real_progress;
        _downloadProgressSprite.ClipRect = clip_rect;
    }

     private enum FadeDirection
    {
        FADE_IN,
        FADE_OUT
    }

    private enum ScaleDirection
    {
        SCALE_UP,
        SCALE_DOWN
    }
}
