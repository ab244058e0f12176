using System;
using UnityEngine;

[Serializable]
public class SwitchAnim : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		// Any button that is not named "rightButton" steps backward.
		bool flag = this.name == "rightButton";
		if (flag)
		{
			((AnimationManager)GameObject.Find("CrocodileAnimations").GetComponent(typeof(AnimationManager))).NextAnim();
		}
		else
		{
			((AnimationManager)GameObject.Find("CrocodileAnimations").GetComponent(typeof(AnimationManager))).PrevAnim();
		}
		// The checks run after the step so they read the updated "animer" value. The valid range
		// is treated as 0 to 15.
		bool flag2 = ((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") < 1 && this.name == "leftButton";
		if (flag2)
		{
			this.guiTexture.enabled = false;
		}
		bool flag3 = ((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") > 0;
		if (flag3)
		{
			GameObject.Find("leftButton").guiTexture.enabled = true;
		}
		// At 15, the last index, the right button hides itself.
		bool flag4 = ((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") == 15 && this.name == "rightButton";
		if (flag4)
		{
			this.guiTexture.enabled = false;
		}
		bool flag5 = ((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") < 15;
		if (flag5)
		{
			GameObject.Find("rightButton").guiTexture.enabled = true;
		}
	}
}
