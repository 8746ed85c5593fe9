/*
 * Lets the player toggle a sprite between its scene pose and a target pose by tapping, but only
 * once the linked torch is active. Each toggle asks the controller to recheck the parts, and
 * Deactivate completes the part's hint star and disables its collider to stop further taps.
 */
using UnityEngine;
using DG.Tweening;

public class Level016Part : TapBehaviour
{
    public Level016Torch torch;
    public Vector3 validRotation;
    public bool validFlipX;
    public bool validFlipY;

    public TutorialStar star;

    public bool IsValid { get; private set; }

    private Vector3 startRotation;
    private bool startFlipX;
    private bool startFlipY;
    private SpriteRenderer rend;

    public Level016Controller controller;

    void Start()
    {
        rend = GetComponent<SpriteRenderer>();
        // Captures the scene pose once, so toggling back restores exactly this rotation and flip.
        startRotation = transform.eulerAngles;
        startFlipX = rend.flipX;
        startFlipY = rend.flipY;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // Taps before the torch becomes active are ignored with no sound.
        if (torch.IsActive)
        {
            AudioManager.Instance.PlaySound("MenuClick");
            ChangePartState();
        }
    }

    private void ChangePartState()
    {
        if (!IsValid)
        {
            rend.flipX = validFlipX;
            rend.flipY = validFlipY;
            transform.eulerAngles = validRotation;
            IsValid = true;
        }
        else
        {
            rend.flipX = startFlipX;
            rend.flipY = startFlipY;
            transform.eulerAngles = startRotation;
            IsValid = false;
        }
        controller.CheckParts();
    }

    public void Deactivate()
    {
        star.Complete();
        GetComponent<Collider2D>().enabled = false;
    }
}
