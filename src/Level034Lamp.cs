/*
 * Swings the lamp as a damped pendulum toward a target taken from device tilt. Decorations drop
 * one per swing past 30, alternating sides. Once all are down and the lamp swings back within 10
 * on the other side, the key sphere falls and is swapped for the key and broken glass, and the
 * broom is enabled.
 */
using DG.Tweening;
using UnityEngine;

public class Level034Lamp : MonoBehaviour
{
    public Level034Decor[] decors;
    public SpriteRenderer keySphere;
    public SpriteRenderer brokenGlass;
    public Level034Key key;
    public Level034Broom broom;
    
    private byte droppedCount;
    private bool lastDropNegative;
    public bool isKeyDropped { get; private set; }
    private float angle, f, v, targetAngle;

    private float mu = 0.999f;

    private void FixedUpdate()
    {
        // Sine restoring force: with angle 40 and target 0, f = -sin(40°)·100 ≈ -64, pulling the
        // swing back.
        f = -Mathf.Sin((angle - targetAngle) * Mathf.Deg2Rad) * 100;
        v = (v + f * Time.deltaTime) * mu;

        angle += v * Time.deltaTime;
        transform.rotation = new Quaternion(0, 0, angle / 180,  1);
        
        if (isKeyDropped)
        {
            // After the key drops, stronger damping lets the swing die out, and targetAngle keeps
            // its last value.
            mu = 0.99f;
            return;
        }

        targetAngle = Mathf.Atan2(Input.acceleration.x * Mathf.PI, Input.acceleration.y * Mathf.PI);
        
        if (!isKeyDropped)
        {
            // After the first drop, each check needs the lamp on the side opposite the last drop,
            // so the player must swing back and forth.
            if (droppedCount == 0 ||  lastDropNegative != angle < 0)
            {
                if (Mathf.Abs(angle) > 30f && droppedCount < decors.Length)
                {
                    lastDropNegative = angle < 0;
                    decors[droppedCount++].Drop();
                }
                else if (Mathf.Abs(angle) < 10 && droppedCount == decors.Length)
                {
                    isKeyDropped = true;
                    
                    keySphere.transform.SetParent(decors[0].floor);
                    
                    keySphere.transform.DOMoveY(transform.position.y - 6.5f, 0.5f).OnComplete(() =>
                    {
                        AudioManager.Instance.PlaySound("Glass");
                        key.transform.position =
                            new Vector3(keySphere.transform.position.x, keySphere.transform.position.y,
                                key.transform.position.z);
                        brokenGlass.transform.position =
                            new Vector3(keySphere.transform.position.x, keySphere.transform.position.y,
                                brokenGlass.transform.position.z);
                        keySphere.DOFade(0, 0.3f);
                        brokenGlass.DOFade(1, 0.3f);
                        key.GetComponent<SpriteRenderer>().DOFade(1, 0.3f).OnComplete(() =>
                        {
                            broom.isActivate = true;
                        });
                    });
                }
            }
        }
    }
}
