/*
 * Declares an empty class with no members; nothing in it runs.
 */
using RALVIBEX.Dal;
using RALVIBEX.Entitys;
using RALVIBEX.Dal.Base;
using RALVIBEX.Data;

namespace RALVIBEX.Bll
{
    public class Class1
    {
    }
}
