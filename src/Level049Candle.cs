using UnityEngine.UI;
using UnityEngine;

public class Level049Candle : Drag
{
    public TutorialStar star;
    public TutorialStar gemStar;
    public Collider2D gem;

    /// <summary>
    /// Dragging the candle all the way hands the hint to the gem and makes it draggable.
    /// </summary>
    public override void Start()
    {
        base.Start();
        
        star.Show();

        onComplete.AddAction(() =>
        {
            star.Complete();
            gemStar.Show();
            gem.enabled = true;
        });
    }
}
