/*
 * Adds up the weights pushed by the foods and tilts the balance by how far the sum is from 17.
 * Hitting exactly 17 opens the cage, freezes the foods and activates the key. Going over 17 clears
 * the sum and sends every food back.
 */
using UnityEngine;
using DG.Tweening;

public class Level026Libra : MonoBehaviour {

    public TutorialStar star;

    public Transform balance;
    public Transform scale;
    public Transform pumpkin;

    public Level026Food[] foods;

    public SpriteRenderer cage;

    public Level026Key key;

    /// <summary>
    /// Running total of the weights pushed since the last reset.
    /// </summary>
    private float current;
    public const float correct = 17;

    void Start () {
        star.Show();
	}
    

    public void Push(float weight)
    {
        // Only the latest push's tilt ends and checks the sum, so the cage opens once.
        balance.DOKill();
        current += weight;

        // The tilt is 5 + (17 - current) * 2 degrees: a sum of 10 gives 19°, and a sum of 17 gives
        // 5°.
        Vector3 rotateAngle = new Vector3(0, 0, 5 + (correct - current) * 2);

        balance.DORotate(rotateAngle, 0.4f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Drop");

            // This is exact float equality, so the food weights must add up to exactly 17.
            if (current == correct)
            {
                AudioManager.Instance.PlaySound("Combine");
                OpenCage();
            }

            if(current > correct)
            {
                // The sum is cleared before Reset, which puts every food back at its start
                // position.
                current = 0;

                AudioManager.Instance.PlaySound("Error");
                balance.DORotate(rotateAngle, 0.4f);
                Reset();

                // 39 is the tilt for an empty scale: 5 + (17 - 0) * 2.
                rotateAngle = new Vector3(0, 0, 39);
                balance.DORotate(rotateAngle, 0.4f);
                scale.DOLocalRotate(-rotateAngle, 0.4f);
                pumpkin.DOLocalRotate(-rotateAngle, 0.4f);
            }
        });
        // The scale and pumpkin turn locally by the opposite of the balance's angle.
        scale.DOLocalRotate(-rotateAngle, 0.4f);
        pumpkin.DOLocalRotate(-rotateAngle, 0.4f);
    }

    private void OpenCage()
    {
        star.Complete();

        // Freezing every food means nothing more can be put on the scale once it is solved.
        for(int i = 0; i < foods.Length; i++)
        {
            foods[i].SetActivate(false);
        }

        cage.DOFade(0, 0.3f).OnComplete(key.Activate);
    }

    private void Reset()
    {
        for (int i = 0; i < foods.Length; i++)
        {
            foods[i].SetActivate(true);
        }
    }
}
