/*
 * Maps the plate's four slide events to angle changes: sliding down or right increases the angle,
 * and sliding up or left decreases it.
 */
using UnityEngine;

public class Level071ThirdPlate : Level071Plate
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
