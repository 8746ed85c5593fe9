/*
 * Drops a decoration: it is reparented to floor, straightened, moved 5 units down, then tipped 90°
 * to a random side with a drop sound.
 */
using DG.Tweening;
using UnityEngine;

public class Level034Decor : MonoBehaviour
{
    public Transform floor;

    public void Drop()
    {
        transform.SetParent(floor);
        
        transform.DORotate(Vector3.zero, 0.3f);
        
        transform.DOMoveY(transform.position.y - 5, 0.5f).OnComplete(() =>
        {
            // Range(0, 10) gives 0–9, so each side is chosen half the time.
            transform.DORotate(new Vector3(0, 0, Random.Range(0, 10) % 2 == 0 ? 90 : -90), 0.3f);
            AudioManager.Instance.PlaySound("Drop");
        });
    }
}
