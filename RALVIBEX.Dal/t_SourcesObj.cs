/*
 * Builds read-only select commands for the Sources table through the shared driver, with two
 * filters. One matches SourceID exactly; the other matches Types with a fixed ascending order by
 * the sort column. Query sets the base SELECT and lets AddCommandFilter append the filter's where
 * text and parameter; the command is returned unexecuted.
 */
using System;
using System.Data;

using RALVIBEX.Dal.Base;
using RALVIBEX.Entitys;

namespace RALVIBEX.Dal
{
    // 表：Sources 的数据访问对象基类

	public class t_SourcesObj : RALVIBEX.Dal.Base.CommonBase
	{
		#region   数据库操作定义

		/// <summary>
		/// Created on the first read of SingleObj and reused afterwards.
		/// </summary>
		private static t_SourcesObj mSingleObj = null;
		private const string SQL_SELECT 		= "SELECT * FROM Sources";
        
		#endregion

		#region   构造函数
		public t_SourcesObj()
		{

		}
		#endregion

		#region   基类属性访问器
		
		/// <summary>
		/// 获取数据访问对象基类的单一实例
		/// </summary>
		public static t_SourcesObj SingleObj
		{
			get
			{
				if (mSingleObj == null)
					mSingleObj = new t_SourcesObj();
				return mSingleObj;
			}
		}
		#endregion

		#region	  数据访问方法
		
		/// <summary>
		/// 获取数据对象
		/// </summary>
		/// <param name="filter">过滤器</param>
		public IDbCommand Query(IFilter filter)
		{
			IDbCommand cmd = Driver.Command;			
			cmd.CommandText = SQL_SELECT;
			// A null filter leaves the plain SELECT and returns every source.
			AddCommandFilter(cmd,filter);
			return cmd;
		}
		#endregion

		#region   内嵌类（可根据需求增加）
		/// <summary>
		/// 按SourceID过滤的过滤器
		/// </summary>
		[Serializable]
		public class FileterSourceID:RALVIBEX.Dal.Base.FilterAdapter
		{
			private string mSourceID;
			/// <summary>
			/// SourceID 条件
			/// </summary>
			public string SourceID
			{
				get{ return mSourceID; }
				set{ mSourceID = value; }
			}

			/// <summary>
			/// 键条件ID获取方法
			/// </summary>
			/// <returns></returns>
			public override string GetFilter()
			{
				string filterStr = "{0}=@{0}";
				// Gives "col=@col" for the SourceID column; the value goes in through the
				// parameter.
				return string.Format(filterStr,t_Sources.enum_SourceID,SourceID);
			}

			/// <summary>
			/// 过滤器参数获取方法
			/// </summary>
			/// <returns></returns>
			public override IDataParameter[] GetParamenters()
			{
				// Named from the same constant as the placeholder, so the two match.
				IDataParameter paramId = CommonBase.Driver.GetParameter("@" + t_Sources.enum_SourceID, SourceID);
				return new IDataParameter[] { paramId };
			}
		}

        /// <summary>
        /// 按Types过滤的过滤器
        /// </summary>
        [Serializable]
        public class FileterTypes : RALVIBEX.Dal.Base.FilterAdapter
        {
            private string mTypes;
            /// <summary>
            /// Types 条件
            /// </summary>
            public string Types
            {
                get { return mTypes; }
                set { mTypes = value; }
            }

            private string mOrderByField;
            /// <summary>
            /// 排序字段 条件
            /// </summary>
            public string OrderByField
            {
                get { return mOrderByField; }
                set { mOrderByField = value; }
            }
            private string mOrderBySort;
            /// <summary>
            /// 排序方式 条件
            /// </summary>
            public string OrderBySort
            {
                get { return mOrderBySort; }
                set { mOrderBySort = value; }
            }

            /// <summary>
            /// 键条件ID获取方法
            /// </summary>
            /// <returns></returns>
            public override string GetFilter()
            {
                // The ordering is part of the filter text. After AddCommandFilter the command
                // reads "SELECT * FROM Sources where col=@col Order By sort ASC".
                string filterStr = "{0}=@{0} Order By sort ASC";
                return string.Format(filterStr, t_Sources.enum_Types, Types);
            }

            /// <summary>
            /// 过滤器参数获取方法
            /// </summary>
            /// <returns></returns>
            public override IDataParameter[] GetParamenters()
            {
                // One parameter, matching the single placeholder in GetFilter.
                IDataParameter paramId = CommonBase.Driver.GetParameter("@" + t_Sources.enum_Types, Types);
                return new IDataParameter[] { paramId };
            }
        }
		#endregion
	}

}
