/*
 * Base for filters that supply where text and matching parameters, with a check that limits the
 * ordering text they may add.
 */
using System;
using System.Data;


namespace RALVIBEX.Dal.Base
{
    /// <summary>
    /// 过滤器适配器
    /// </summary>
    [Serializable]
    public abstract class FilterAdapter : IFilter
    {
        #region IFilter Members

        public abstract string GetFilter();

        public abstract IDataParameter[] GetParamenters();

        #endregion

        /// <summary>
        /// 检查排序字段与排序方式是否安全
        /// </summary>
        protected static bool IsSafeOrderBy(string field, string sort)
        {
            // A null sort throws here, so callers test for null first. For example, " desc "
            // passes, while "Times DESC" given as a field fails on its space.
            string s = sort.Trim().ToUpperInvariant();
            if (s != "ASC" && s != "DESC")
                return false;
            foreach (char ch in field)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '.' && ch != ',' && ch != '[' && ch != ']')
                    return false;
            }
            return true;
        }
    }
}
