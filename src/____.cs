using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace BrariDor
{
    /// <summary>
    /// 定位方式
    /// </summary>
    public enum MarkPosition
    {
        /// <summary>
        /// 左上角
        /// </summary>
        LeftTop,
        /// <summary>
        /// 右上角
        /// </summary>
        RightTop,
        /// <summary>
        /// 左下角
        /// </summary>
        LeftBottom,
        /// <summary>
        /// 右下角
        /// </summary>
        RightBottom,
        /// <summary>
        /// 居顶
        /// </summary>
        Top,
        /// <summary>
        /// 居底
        /// </summary>
        Bottom,
        /// <summary>
        /// 居左
        /// </summary>
        Left,
        /// <summary>
        /// 居右
        /// </summary>
        Right,
        /// <summary>
        /// 居中
        /// </summary>
        Center
    }

    /// <summary>
    /// 图像处理方式
    /// </summary>
    public enum ScaleType
    {
        /// <summary>
        /// 自动
        /// </summary>
        Auto,
        /// <summary>
        /// 裁剪
        /// </summary>
        Cut,
        /// <summary>
        /// 宽度优先
        /// </summary>
        WidthFirst,
        /// <summary>
        /// 高度优先
        /// </summary>
        HightFirst,
        /// <summary>
        /// 约束大小
        /// </summary>
        Constraint
    }

}
