/*
 * Links the rags to the lamp. Sliding the column rag enables the match box and its star. Tapping
 * the lamp rag adds the lamp as a use target, and using the box calls lamp.Activate.
 */
using UnityEngine;

public class Level036MatchBox : MonoBehaviour
{
    public TutorialStar star;
    public Level036Lamp lamp;
    public Level036DragRag columnRag;
    public Level036TapRag lampRag;
    
    private Entity entity;
    
    void Start()
    {
        entity = GetComponent<Entity>();
        entity.minDistanceToUse = 1;
        
        columnRag.onDrag.AddAction(() =>
        {
            GetComponent<Collider2D>().enabled = true;
            star.Show();
        });
        lampRag.onTap.AddAction(() => { entity.objects.Add(lamp.transform); });
        
        entity.onUse.AddAction(lamp.Activate);
    }
}
