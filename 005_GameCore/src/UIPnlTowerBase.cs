/*
 * Declares an empty tower UI module with only a parameterless constructor.
 */
using UnityEngine;
using WeldaNix;

public class UIPnlTowerBase : UIModule
{
	public UIPnlTowerBase()
	{
	}
}
