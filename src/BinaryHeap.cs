/*
 * Stores a two-object comparison delegate that is given at construction.
 */
using UnityEngine;
/// <summary>
/// 堆的实现
/// </summary>
public class BinaryHeap
{
	public delegate bool justMinFun(object x, object y);
	
	public BinaryHeap(justMinFun justMinFun)
	{
		_JustMinFun = justMinFun;
	}
	public justMinFun _JustMinFun;
}
