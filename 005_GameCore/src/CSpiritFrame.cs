/*
 * Keeps sprite frame layout data (UV rectangle, scale, corner offsets, texture size) in two
 * interchangeable forms, a value-type SPRITE_FRAME and a reference-type CSpriteFrame, with
 * field-by-field copies in both directions. SpriteState ties a state name and image path to a
 * CSpriteFrame.
 */
using System;
using UnityEngine;

[Serializable]
public struct SPRITE_FRAME
{
	public Rect							uvs;
	public Vector2						scaleFactor;
	public Vector2						topLeftOffset;
	public Vector2						bottomRightOffset;
	public Vector2						textureSize;

	/// <summary>
	/// The float argument is ignored; this gives the same defaults as CSpriteFrame's field
	/// initializers, whereas default(SPRITE_FRAME) leaves every field zero.
	/// </summary>
	public SPRITE_FRAME(float unused)
	{
		uvs = new Rect(1, 1, 1, 1);
		scaleFactor = new Vector2(0.5f, 0.5f);
		topLeftOffset = new Vector2(-1, 1);
		bottomRightOffset = new Vector2(1, -1);
		textureSize = new Vector2(1, 1);
	}

	/// <summary>
	/// Throws NullReferenceException when cFrame is null.
	/// </summary>
	public void CopyFrom(CSpriteFrame cFrame)
	{
		uvs = cFrame.uvs;
		scaleFactor = cFrame.scaleFactor;
		topLeftOffset = cFrame.topLeftOffset;
		bottomRightOffset = cFrame.bottomRightOffset;
		textureSize = cFrame.textureSize;
	}
}

[Serializable]
public class SpriteState 
{
	public string							name;
	[HideInInspector]
	public string							imgPath;
	[HideInInspector]
	public CSpriteFrame						frameInfo;

	public SpriteState(string stateName, string imagePath)
	{
		name = stateName;
		imgPath = imagePath;
	}
}

[Serializable]
public class CSpriteFrame
{
	public Rect							uvs = new Rect(1, 1, 1, 1);
	public Vector2						scaleFactor = new Vector2(0.5f, 0.5f);
	public Vector2						topLeftOffset = new Vector2(-1, 1);
	public Vector2						bottomRightOffset = new Vector2(1, -1);
	public Vector2						textureSize = new Vector2(1, 1);

	public CSpriteFrame()
	{
	}

	/// <summary>
	/// Copies values, so later edits to obj do not affect the new frame.
	/// </summary>
	public CSpriteFrame(CSpriteFrame obj)
	{
		CopyFrom(obj);
	}

	public CSpriteFrame(SPRITE_FRAME obj)
	{
		CopyFrom(obj);
	}

	public void CopyFrom(SPRITE_FRAME frame)
	{
		uvs = frame.uvs;
		scaleFactor = frame.scaleFactor;
		topLeftOffset = frame.topLeftOffset;
		bottomRightOffset = frame.bottomRightOffset;
		textureSize = frame.textureSize;
	}
	public void CopyFrom(CSpriteFrame frame)
	{
		uvs = frame.uvs;
		scaleFactor = frame.scaleFactor;
		topLeftOffset = frame.topLeftOffset;
		bottomRightOffset = frame.bottomRightOffset;
		textureSize = frame.textureSize;
	}
	public SPRITE_FRAME ToSpriteFrame()
	{
		// Every field is assigned before return, as C# requires for an unassigned struct local.
		SPRITE_FRAME frame;
		frame.uvs = uvs;
		frame.scaleFactor = scaleFactor;
		frame.topLeftOffset = topLeftOffset;
		frame.bottomRightOffset = bottomRightOffset;
		frame.textureSize = textureSize;
		return frame;
	}
}
