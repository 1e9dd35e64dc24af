// Stand-in: the VSDraw8 ActiveX wrapper and the C1Chart and C1FlexGrid component libraries are not
// to be had here. The chart code only imports these namespaces, so they are declared empty.
namespace AxVSDraw8Lib
{
}

namespace C1.Win.C1Chart
{
}

namespace C1.Win.C1FlexGrid
{
}
