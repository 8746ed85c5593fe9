/// <summary>
/// Turns this plate 15° on up and right slides and −15° on down and left slides.
/// </summary>
public class Level071FifthPlate : Level071Plate
{
    public override void Start()
    {
        base.Start();
        onDownSlide.AddAction(DecreaseAngle);
        onTopSlide.AddAction(IncreaseAngle);
        onRightSlide.AddAction(IncreaseAngle);
        onLeftSlide.AddAction(DecreaseAngle);
    }
}
