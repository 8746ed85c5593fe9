using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A button: a tap calls the named public method of its target, with the argument when one is
/// given, as a button's click entry in the scene does.
/// </summary>
public class UIButton : MonoBehaviour, IPointerClickHandler
{
	public MonoBehaviour target;
	public string method;
	public string argument;

	public void OnPointerClick(PointerEventData eventData)
	{
		if (string.IsNullOrEmpty(argument))
		{
			target.GetType().GetMethod(method, System.Type.EmptyTypes).Invoke(target, null);
		}
		else
		{
			target.GetType().GetMethod(method, new[] { typeof(string) }).Invoke(target, new object[] { argument });
		}
	}
}
