/*
 * Contract for objects whose animation states, anchor and color can be read for sprite packing.
 */
using UnityEngine;

public interface ISpritePackable
{
	GameObject gameObject{
		get;
	}
	
	TextureAnim[] States
	{
		get; set;
	}
	
	SpriteRoot.ANCHOR_METHOD Anchor
	{
		get; 
	}
	
	Color Color
	{
		get; set;
	}
	
	bool SupportsArbitraryAnimations
	{
		get;
	}
}
