// Stand-in for the namespaces of plug-ins that the scripts name in using directives but take
// nothing from.
namespace Mad.UI
{
}

namespace Mad.SceneManagement
{
}

namespace Mad.GameDatas
{
}

namespace CGSS
{
}
