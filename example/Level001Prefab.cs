using UnityEngine;

/// <summary>
/// The prefab of level 1, built in code and registered as Resources/Levels/Level001: three wooden
/// planks to break by tapping; the control panel completes the level when all are broken.
/// </summary>
public static class Level001Prefab
{
	public static GameObject Register ()
	{
		return EngineHost.CreatePrefab ("Levels/Level001", root =>
		{
			LocationController controller = root.AddComponent<LocationController> ();
			controller.id = 1;
			Level001ControlPanel panel = Boot.Node<Level001ControlPanel> ("ControlPanel", root.transform);
			panel.controller = controller;
			panel.woodPlanks = new Level001WoodPlank[3];
			for (int i = 0; i < panel.woodPlanks.Length; i++)
			{
				Level001WoodPlank plank = Boot.Node<Level001WoodPlank> ("WoodPlank" + (i + 1), root.transform, typeof(SpriteRenderer), typeof(BoxCollider2D));
				plank.transform.position = new Vector3 (i - 1f, 0f, 0f);
				plank.woodParts = new SpriteRenderer[2];
				for (int part = 0; part < plank.woodParts.Length; part++)
				{
					plank.woodParts[part] = Boot.Node<SpriteRenderer> ("Part" + (part + 1), plank.transform);
					plank.woodParts[part].color = new Color (1f, 1f, 1f, 0f);
				}
				plank.tutorialStar = Boot.Node<TutorialStar> ("Star", plank.transform);
				plank.tutorialStar.gameObject.SetActive (false);
				plank.dust = Boot.Node<ParticleSystem> ("Dust", plank.transform);
				panel.woodPlanks[i] = plank;
			}
		});
	}
}
