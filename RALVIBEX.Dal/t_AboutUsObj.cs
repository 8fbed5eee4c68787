/*
 * Builds ADO.NET commands for the AboutUs table but does not run them; callers get an IDbCommand
 * back and execute it themselves. Query, Add and Update each take a command from Driver and set
 * its text from a constant template. Add and Update also bind one parameter, chosen by a type key.
 * Query and Update then pass the caller's filter to AddCommandFilter. The nested FileterSn
 * supplies a filter on the ID column, and its text and parameter must share the @ID name.
 * SingleObj exposes one shared instance.
 */
using System;
using System.Data;
using RALVIBEX.Entitys;
using RALVIBEX.Dal;
using RALVIBEX.Dal.Base;

namespace RALVIBEX.Dal
{
	/// <summary>
	/// 类名：t_AboutUsObj
	/// </summary>
	public class t_AboutUsObj: CommonBase
	{
			/// <summary>
			/// 查询sql语句
			/// </summary>
			private const string SQL_SELECT="SELECT * FROM AboutUs";
			/// <summary>
			/// 插入sql语句
			/// </summary>
			private const string SQL_ADD="INSERT INTO AboutUs({0}) VALUES(@{0})";
			/// <summary>
			/// 更新sql语句
			/// </summary>
			private const string SQL_UPDATE="UPDATE AboutUs SET {1}=@{1}";


            /// <summary>
            /// Backing field for SingleObj; it stays null until the property is first read.
            /// </summary>
            private static t_AboutUsObj mSingleObj = null;
            public static t_AboutUsObj SingleObj
            {
                get
                {
                    // Creates the instance on first access; every later read returns the same
                    // object.
                    if (mSingleObj == null) mSingleObj = new t_AboutUsObj();
                    return mSingleObj;
                }
            }
            /// <summary>
            /// 构造函数
            /// </summary>
            public t_AboutUsObj()
		    {   

		    }
			
		    /// <summary>
		    /// 查询命令
		    /// </summary>
        public IDbCommand Query( IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            cmd.CommandText = SQL_SELECT;
            AddCommandFilter(cmd, filter);
            return cmd;
        }

			/// <summary>
			/// 插入命令
			/// </summary>
        public IDbCommand Add( t_AboutUs pEntitys,string _type)
        {
            IDbCommand cmd=Driver.Command;
            // The _type key selects the single column that is written. For example, "pay" gives
            // INSERT INTO AboutUs(Pay) VALUES(@Pay), bound to pEntitys.Pay. A key outside the
            // three cases, including the same word with different casing, leaves the command with
            // no text and no parameters.
            switch (_type)
            {
                case "content":
                    cmd.CommandText = string.Format(SQL_ADD,  "Content");
                    cmd.Parameters.Add(Driver.GetParameter("@Content", pEntitys.Content));
                    break;
                case "contact":
                    cmd.CommandText = string.Format(SQL_ADD,  "Contact");
                    cmd.Parameters.Add(Driver.GetParameter("@Contact", pEntitys.Contact));
                    break;
                case "pay":
                    cmd.CommandText = string.Format(SQL_ADD,  "Pay");
                    cmd.Parameters.Add(Driver.GetParameter("@Pay", pEntitys.Pay));
                    break;
            }
            return cmd;
            

        }
			
			
			/// <summary>
			/// 更新命令
			/// </summary>
        public IDbCommand Update( t_AboutUs pEntitys,string _type, IFilter filter)
        {
            IDbCommand cmd = Driver.Command;
            switch (_type)
            {
                case "content":
                    // SQL_UPDATE references only placeholder {1}, so "Content" yields UPDATE
                    // AboutUs SET Content=@Content and the "ID" argument does not appear in the
                    // text.
                    cmd.CommandText = string.Format(SQL_UPDATE, "ID",  "Content");
                    cmd.Parameters.Add(Driver.GetParameter("@Content", pEntitys.Content));
                    break;
                case "contact":
                     cmd.CommandText = string.Format(SQL_UPDATE,  "ID",  "Contact");
                     cmd.Parameters.Add(Driver.GetParameter("@Contact", pEntitys.Contact));
                    break;
                case "pay":
                    cmd.CommandText = string.Format(SQL_UPDATE, "ID", "Pay");
                    cmd.Parameters.Add(Driver.GetParameter("@Pay", pEntitys.Pay));
                    break;
            }
            // The filter is handed over after the SET column parameter is bound, so both the
            // column parameter and the filter's parameters end up on the same command.
            AddCommandFilter(cmd, filter);
            return cmd;
        }
			
			
			
			/// <summary>
			/// 过滤查询：Sn
			/// </summary>
            [Serializable]
            public class FileterSn : FilterAdapter
            {

                /// <summary>
                /// Sn属性
                /// </summary>
                private string mSn;
                public string Sn
                {
                    get { return mSn; }
                    set { mSn = value; }
                }


                /// <summary>
                /// 属性过滤器
                /// </summary>
                /// <returns></returns>
                public override string GetFilter()
                {
                    // The extra Sn argument has no placeholder, so the result is always ID=@ID;
                    // the value itself travels only through GetParamenters.
                    return string.Format("{0}=@{0}",  "ID",  Sn);
                }

                /// <summary>
                /// 属性参数
                /// </summary>
                /// <returns></returns>
                public override IDataParameter[] GetParamenters()
                {
                    // The name must stay @ID to match the placeholder that GetFilter produces.
                    IDataParameter dp=Driver.GetParameter("@ID", Sn);
	                return new IDataParameter[] { dp };
                }
            }
    }

	
}
