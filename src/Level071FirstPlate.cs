/// <summary>
/// Turns this plate 15° on down and right slides and −15° on up and left slides.
/// </summary>
public class Level071FirstPlate : Level071Plate
{
    public override void Start()
    {
        base.Start();
        onDownSlide.AddAction(IncreaseAngle);
        onRightSlide.AddAction(IncreaseAngle);
        onTopSlide.AddAction(DecreaseAngle);
        onLeftSlide.AddAction(DecreaseAngle);
    }
}
