/*
 * Fires the arrow on tap with both arrow and bow colliders off. If the bow angle is between -45
 * and -3 it hits a fixed point, falls, fades and makes the heart fall; otherwise it misses and
 * returns.
 */
using DG.Tweening;
using UnityEngine;

public class Level035Arrow : TapBehaviour
{
    public Level035Bow bow;
    public Level035Heart heart;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Drop");
        GetComponent<Collider2D>().enabled = bow.GetComponent<Collider2D>().enabled = false;
        
        if (bow.Angle >= -45 && bow.Angle <= -3)
        {
            transform.DOMove(new Vector3(1.27f, -0.1f, -0.03f), 0.3f).OnComplete(() =>
            {
                transform.DOMoveY(-2, 0.5f);
                GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
                heart.Fall();
            });
        }
        else
        {
            var startPos = transform.position;
            // Heading is the arrow's z rotation plus 5°; at z 0 the miss travels about (3.98,
            // 0.35).
            float rad = (transform.eulerAngles.z + 5) * Mathf.Deg2Rad;
            
            transform.DOMove(transform.position + new Vector3(Mathf.Cos(rad), Mathf.Sin(rad), 0) * 4, 0.3f).OnComplete(() =>
            {
                transform.position = startPos;
                // Only a miss re-enables input, so a hit ends the shooting.
                GetComponent<Collider2D>().enabled = bow.GetComponent<Collider2D>().enabled = true;
            });
        }
    }
}
