using UnityEngine;

/// <summary>
/// Follows one finger for dumperscript. The button the finger began on stays pressed until End.
/// </summary>
public class dumperTouchTracker
{
	public int fingerId;

	public bool isDirty;

	private bool pressedForward;

	private bool pressedBrake;

	public dumperTouchTracker(Touch touch)
	{
		fingerId = touch.fingerId;
		// Touches count from the bottom-left and the button rects from the top-left.
		Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
		if (dumperscript.btnForwardRect.Contains(point))
		{
			pressedForward = true;
			dumperscript.ForwardButtonPressed = true;
			dumperscript.simplevaue = dumperscript.isParkingGear ? 1f : -1f;
		}
		else if (dumperscript.btnBrakeRect.Contains(point))
		{
			pressedBrake = true;
			dumperscript.BrakeButtonPressed = true;
			dumperscript.brakevaue = 60f;
		}
		else if (dumperscript.tglbtnParkingRect.Contains(point))
		{
			dumperscript.isParkingGear = !dumperscript.isParkingGear;
		}
		isDirty = true;
	}

	public virtual void Update(Touch touch)
	{
		isDirty = true;
	}

	public virtual void Clean()
	{
		isDirty = false;
	}

	/// <summary>
	/// Releases what this finger pressed.
	/// </summary>
	public virtual void End()
	{
		if (pressedForward)
		{
			dumperscript.ForwardButtonPressed = false;
			dumperscript.simplevaue = 0f;
		}
		if (pressedBrake)
		{
			dumperscript.BrakeButtonPressed = false;
			dumperscript.brakevaue = 0f;
		}
	}
}
