using UnityEngine;

/// <summary>
/// 按哪个轴显示Handles（手柄）
/// </summary>
public enum Direction
{
	/// <summary>
	/// X轴手柄
	/// </summary>
	X,
	/// <summary>
	/// Y轴手柄
	/// </summary>
	Y,
	/// <summary>
	///  Z轴手柄
	/// </summary>
	Z,
	/// <summary>
	/// X-Y轴手柄
	/// </summary>
	XY,
	/// <summary>
	/// Y-Z轴手柄
	/// </summary>
	YZ,
	/// <summary>
	/// X-Z轴手柄
	/// </summary>
	XZ,
	/// <summary>
	/// X-Y-Z轴手柄
	/// </summary>
	XYZ
}

/// <summary>
/// 控制的变换属性
/// </summary>
public enum TransformProperty
{
	/// <summary>
	/// 位置
	/// </summary>
	POSITION,
	/// <summary>
	/// 旋转
	/// </summary>
	ROTATION,
	/// <summary>
	/// 缩放
	/// </summary>
	SCALE
}
