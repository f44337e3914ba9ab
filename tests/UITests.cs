/*
 * Tests DelegateCommand through the ICommand interface, Color parsing and formatting, and
 * DirectionConverter in both directions.
 */
using System.Windows.Input;
using com.garvilin.Common.Primitive;
using com.garvilin.Common.UI;
using Xunit;

namespace Tests {
    public class DelegateCommandTests {
        [Fact]
        public void ICommandReachesTheDelegates() {
            object executed = null;
            // The first delegate receives Execute's parameter, and the second decides CanExecute,
            // here true only for "ok".
            var command = new DelegateCommand(p => executed = p, p => (string)p == "ok");
            ICommand icommand = command;
            object sender = null;
            icommand.CanExecuteChanged += (s, e) => sender = s;

            icommand.Execute("run");
            Assert.Equal("run", executed);
            Assert.True(icommand.CanExecute("ok"));
            Assert.False(icommand.CanExecute("no"));
            // RaiseCanExecuteChanged fires the ICommand event with the command itself as sender.
            command.RaiseCanExecuteChanged();
            Assert.Same(command, sender);
        }
    }

    public class PrimitiveTests {
        [Fact]
        public void ColorFromTextAndBack() {
            // Six hex digits after # give R, G and B, so FF8000 becomes 255, 128, 0.
            var color = new Color("#FF8000");
            Assert.Equal((255, 128, 0), (color.R, color.G, color.B));
            // ToString gives upper-case hex without the leading #.
            Assert.Equal("FF8000", color.ToString());
        }

        [Fact]
        public void DirectionBothWays() {
            Assert.Equal("RightToLeft", DirectionConverter.Convert(Direction.RightToLeft));
            Assert.Equal("LeftToRight", DirectionConverter.Convert(Direction.LeftToRight));
            Assert.Equal(Direction.RightToLeft, DirectionConverter.Convert("RightToLeft"));
            Assert.Equal(Direction.LeftToRight, DirectionConverter.Convert("LeftToRight"));
            // Matching is case-sensitive, and an unrecognised string such as rightToLeft falls
            // back to LeftToRight.
            Assert.Equal(Direction.LeftToRight, DirectionConverter.Convert("rightToLeft"));
        }
    }
}
