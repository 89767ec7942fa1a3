using Xunit;

namespace Tests
{
}
