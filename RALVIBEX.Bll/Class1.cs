using RALVIBEX.Dal;
using RALVIBEX.Entitys;
using RALVIBEX.Dal.Base;
using RALVIBEX.Data;
using RALVIBEX.Dal.TraDataInterface;

namespace RALVIBEX.Bll
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class Class1
    {
    }
}
