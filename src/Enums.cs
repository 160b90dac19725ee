/*
 * Declares the shared enums for touch control states, enemy states, dialogs, game states, camera
 * angles, mouse rotation axes and constraint axes, several in two parallel forms.
 */
using UnityEngine; 
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
};
public enum EnemyStates
{
	IDLE,
	RUN,
	FIRE,
	DEAD
}
public enum Dialogs
{
	/// <summary>
	/// Success1 and Success are separate members, so every later member here has an ordinal one
	/// higher than its eDialogs counterpart.
	/// </summary>
	Success1,Success,
	Crashed,
	TimeOver,
	Paused,
	warning
}
public enum gamestate
{
	play,
	nonplay
};
public enum eDialogs
{
	Success,
	Crashed,
	TimeOver,
	Paused,
	warning,
	
}
public enum CameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
public enum eCameraAngles
{
	Normal,
	topview,
	steeringview,
	BackView
}
public enum egamestate
{
	play,
	nonplay,
	pause
};
public enum RotationAxes {
	MouseXAndY = 0,
	MouseX = 1,
	MouseY = 2
}
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
