// Namespaces the back-office page names in its using directives; it uses none of their types.
namespace FT.PG.SendRequest
{
}

namespace FT.PG.ResponseReader
{
}
