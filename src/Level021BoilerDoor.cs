/*
 * A single tap opens the boiler door: it swaps the closed sprite for the opened one, enables the
 * fire stick's collider and disables its own.
 */
using UnityEngine;
using DG.Tweening;

public class Level021BoilerDoor : TapBehaviour 
{
    public GameObject closed;
    public GameObject opened;
    public Collider2D firestick;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Iron");
        GetComponent<Collider2D>().enabled = false;
        closed.SetActive(false);
        opened.SetActive(true);
        firestick.enabled = true;
    }
}
