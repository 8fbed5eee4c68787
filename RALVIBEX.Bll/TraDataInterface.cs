// Bll 各文件引用了此命名空间，但未使用其中任何类型
namespace RALVIBEX.Dal.TraDataInterface
{
}
