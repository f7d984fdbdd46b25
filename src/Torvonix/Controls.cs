using System.Drawing.Drawing2D;


namespace fae_tool
{
}
