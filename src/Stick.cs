/*
 * A UI joystick where pressing or dragging inside the background image sets a direction of length
 * at most 1, moves the child knob image to match, and releasing resets both to zero. Horizontal
 * and Vertical return that direction's x and z, and fall back to the "Horizontal" and "Vertical"
 * input axes when that component is exactly zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Stick : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{
	Image bgImage;
	Image stick;
	Vector3 direction;

	void Awake()
	{
		bgImage = GetComponent<Image>();
		stick = transform.GetChild(0).GetComponent<Image>();
	}

	public virtual void OnDrag(PointerEventData eventData)
	{
		Vector2 pos;
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgImage.rectTransform, eventData.position, eventData.pressEventCamera, out pos))
		{
			// Dividing by the background size and then doubling maps the rect to roughly -1..1
			// when its pivot is centered; for example, local x 50 on a 200-wide rect gives 0.25,
			// then 0.5.
			pos.x = (pos.x / bgImage.rectTransform.sizeDelta.x);
			pos.y = (pos.y / bgImage.rectTransform.sizeDelta.y);

			direction = new Vector3(pos.x * 2, 0, pos.y * 2);
			direction = (direction.magnitude > 1) ? direction.normalized : direction;
			stick.rectTransform.anchoredPosition =new Vector3(direction.x * (stick.rectTransform.sizeDelta.x / 2), direction.z * (stick.rectTransform.sizeDelta.y / 2));
		}
	}

	public virtual void OnPointerDown(PointerEventData eventData)
	{
		OnDrag(eventData);
	}

	public virtual void OnPointerUp(PointerEventData eventData)
	{
		direction = Vector3.zero;
		stick.rectTransform.anchoredPosition = Vector3.zero;
	}

	public float Horizontal(){
		if (direction.x != 0)
			return direction.x;
		else
			return Input.GetAxis ("Horizontal");
	}

	public float Vertical(){
		if (direction.z != 0)
			return direction.z;
		else
			return Input.GetAxis ("Vertical");
	}
}
