/*
 * Handles clicks on the left and right arrow buttons by stepping the crocodile's animation through
 * AnimationManager, then shows or hides each button by the new value.
 */
using System;
using UnityEngine;

[Serializable]
public class SwitchAnim : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		// Any object not named "rightButton" steps backward.
		if (this.name == "rightButton")
		{
			((AnimationManager)GameObject.Find("CrocodileAnimations").GetComponent(typeof(AnimationManager))).NextAnim();
		}
		else
		{
			((AnimationManager)GameObject.Find("CrocodileAnimations").GetComponent(typeof(AnimationManager))).PrevAnim();
		}
		// At 0 there is nothing earlier, so the left button hides itself; stepping back from 1 to
		// 0 hides it.
		if (((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") < 1 && this.name == "leftButton")
		{
			this.guiTexture.enabled = false;
		}
		// Any step above 0 brings the left button back.
		if (((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") > 0)
		{
			GameObject.Find("leftButton").guiTexture.enabled = true;
		}
		// Step 15 is treated as the last, so the right button hides itself there.
		if (((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") == 15 && this.name == "rightButton")
		{
			this.guiTexture.enabled = false;
		}
		// Below 15 the right button is shown again, so stepping back from 15 restores it.
		if (((Animator)GameObject.Find("CrocodileAnimations").GetComponent(typeof(Animator))).GetInteger("animer") < 15)
		{
			GameObject.Find("rightButton").guiTexture.enabled = true;
		}
	}
}
