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

    /// <summary>
    /// 缩放方式下拉框的一项
    /// </summary>
    public class ScaleMode
    {
        private string name;

        public ScaleMode(string name, ScaleType type)
        {
            this.name = name;
            this.ScaleType = type;
        }

        public ScaleType ScaleType { get; private set; }

        public override string ToString()
        {
            return this.name;
        }
    }

    /// <summary>
    /// 输出格式下拉框的一项
    /// </summary>
    public class imageFormat
    {
        private string name;

        public imageFormat(string mimetype, string name)
        {
            this.Mimetype = mimetype;
            this.name = name;
        }

        public string Mimetype { get; private set; }

        public override string ToString()
        {
            return this.name;
        }
    }

    /// <summary>
    /// 水印位置下拉框的一项
    /// </summary>
    public class WaterPosition
    {
        private string name;

        public WaterPosition(MarkPosition position, string name)
        {
            this.Position = position;
            this.name = name;
        }

        public MarkPosition Position { get; private set; }

        public override string ToString()
        {
            return this.name;
        }
    }

}
