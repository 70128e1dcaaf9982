namespace mset
{
    /// <summary>
    /// Numbers are explicit, so reordering members keeps them stable. Each row runs left, right,
    /// center, with the top row first.
    /// </summary>
    public enum Corner
    {
        /// <summary>
        /// 왼쪽위
        /// </summary>
        TopLeft = 0,
        /// <summary>
        /// 오른쪽위
        /// </summary>
        TopRight = 1,
        /// <summary>
        /// 위쪽
        /// </summary>
        TopCenter = 2,
        /// <summary>
        /// 왼쪽 아래
        /// </summary>
        BottomLeft = 3,
        /// <summary>
        /// 오른쪽 아래
        /// </summary>
        BottomRight = 4,
        /// <summary>
        /// 아래쪽
        /// </summary>
        BottomCenter = 5
    }
}
