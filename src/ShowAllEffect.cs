/*
 * Cycles through a set of effect prefabs, spawning the selected one at the origin and showing its
 * number and name on screen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ShowAllEffect : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Names are matched to Effect entries by index, so both arrays must share the same order.
	/// </summary>
	public string[] EffectName;

	public UnityEngine.Transform[] Effect;

	public UnityEngine.GUIText Text1;

	public int i;

	public ShowAllEffect()
	{
		this.EffectName = new string[]
		{
			"BlueBall",
			"DeadBall",
			"DeadExplode",
			"ElementalArrow",
			"ElementalArrow2",
			"ElementalBal",
			"ElementalBall2",
			"ElementalBall3",
			"ElementalBall4",
			"Explode",
			"Explode2",
			"Explode3",
			"Explode4",
			"Explode5",
			"Explode6",
			"Explode7",
			"Explode8",
			"Explode9",
			"Explode10",
			"Explode11",
			"FireBall",
			"FlameEmission",
			"Hole",
			"IceBall",
			"IceCloud",
			"Kunai",
			"Kunai2",
			"Kunai3",
			"Kunai4",
			"Kunai5",
			"LaserFire",
			"LaserFire2",
			"LightningArrow",
			"LightningBall",
			"LightningBall2",
			"LightningRotateBall",
			"MagicCircleExplode",
			"MagicCircleRelease",
			"MagicCube",
			"PosionExplode",
			"Portal",
			"Portal2",
			"RainBowExplode",
			"RainBowExplode2",
			"RuneOfMagicCircle",
			"StarCore",
			"StormCloud",
			"Strom",
			"SummonMagicCircle",
			"SummonMagicCircle2",
			"SummonMagicCircle3",
			"Swamp"
		};
		this.Effect = new UnityEngine.Transform[53];
	}

	public void Start()
	{
		// The effect at the starting index appears as soon as the scene begins.
		UnityEngine.Object.Instantiate(this.Effect[this.i], UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
	}

	public void Update()
	{
		// Shows a one-based label, so index 0 reads "1:BlueBall".
		this.Text1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.i + 1, ":"), this.EffectName[this.i]);
		// Z steps back one effect, wrapping from index 0 to 51, and spawns it.
		if (Input.GetKeyDown(KeyCode.Z))
		{
			if (this.i <= 0)
			{
				this.i = 51;
			}
			else
			{
                this.i--;
			}
			UnityEngine.Object.Instantiate(this.Effect[this.i], UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
		}
		// X steps forward one effect, wrapping from 51 to 0, and spawns it.
		if (Input.GetKeyDown(KeyCode.X))
		{
			if (this.i < 51)
			{
                this.i++;
			}
			else
			{
				this.i = 0;
			}
			UnityEngine.Object.Instantiate(this.Effect[this.i], UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
		}
		// C spawns the current effect again without changing the index.
		if (Input.GetKeyDown(KeyCode.C))
		{
			// These are the same keys that make DestroyEffect remove its object, so a spawned
			// effect carrying it is cleared on the press that spawns the next one.
			UnityEngine.Object.Instantiate(this.Effect[this.i], UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity);
		}
	}
}
