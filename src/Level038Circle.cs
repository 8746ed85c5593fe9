/*
 * One ring of the lock puzzle. Each frame, an unopened ring whose z rotation is within 10 of
 * nextAngle asks the controller to open. While enabled, the ring reads the device tilt once a
 * second and turns toward it over 3 s. Until the ring is opened, the lockpick turns with it.
 */
using DG.Tweening;
using UnityEngine;

public class Level038Circle : MonoBehaviour
{
    public Level038CirclesController controller;
    public bool isEnabled;
    public bool isOpened;
    public float lockpickPos;
    public float angle;
    public float timer;
    public float nextAngle;

    void Start()
    {
        angle = transform.rotation.eulerAngles.z;
    }

    private void Update()
    {
        if (!isOpened)
        {
            // eulerAngles.z reads 0–360, so nextAngle must be given in that range to match.
            if (Mathf.Abs(transform.rotation.eulerAngles.z - nextAngle) < 10)
            {
                controller.Open();
            }
        }

        if (!isEnabled)
        {
            return;
        }
        
        if (timer <= 0)
        {
            timer = 1;
            angle = Mathf.Atan2(Input.acceleration.x * Mathf.PI, Input.acceleration.y * Mathf.PI) * Mathf.Rad2Deg;
            Rotate(angle, 3);

            if (!isOpened)
            {
                controller.RotateLockpick(angle, 3);
            }
        }

        timer -= Time.deltaTime;
    }

    public void Rotate(float angle, float time)
    {
        if (!isEnabled)
        {
            return;
        }
        
        transform.DOKill();
        transform.DORotate(new Vector3(0, 0, angle), time);
    }
}
