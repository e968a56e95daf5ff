using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SimpleVisio.Tests
{
    /// <summary>
    /// Each test runs the built SimpleVisio.exe under mono, as a user does, in a folder of its own
    /// with its own settings and diagram, and reads the drawing that the Visio stand-in prints.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Returns stdout followed by stderr as one string, so a thrown message and the drawing
        /// lines can both be asserted. CustomXY defaults to "false" and ContainerShape defaults to
        /// "Plain".
        /// </summary>
        private static string Run(string containers, string customXY = "false", string containerShape = "Plain")
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                if (Path.GetFileName(file) == "SimpleVisio.exe" || file.EndsWith(".vss") || file.EndsWith(".vst"))
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            string settings = "";
            // Each of these five keys gets ".", the scratch folder itself.
            foreach (string key in new[] { "Stencils", "Templates", "LogFile", "Project", "Advanced" })
                settings += "<add key='" + key + "' value='.'/>";
            File.WriteAllText(Path.Combine(dir, "SimpleVisio.exe.config"), "<configuration><appSettings>" + settings
                + "<add key='ContainerShape' value='" + containerShape + "'/><add key='StartTemplate' value='Example.vst'/>"
                + "<add key='BasicStyleSheet' value='basic_u.vss'/><add key='InputXML' value='diagram.xml'/>"
                + "<add key='CustomXY' value='" + customXY + "'/></appSettings></configuration>");
            File.WriteAllText(Path.Combine(dir, "diagram.xml"), "<diagram>" + containers + "</diagram>");
            var start = new ProcessStartInfo("mono", "SimpleVisio.exe") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process program = Process.Start(start))
            {
                // Carriage returns are removed so the expected strings can use bare "\n" line
                // ends.
                string output = (program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd()).Replace("\r", "");
                program.WaitForExit();
                // The folder is removed before the output is returned, so each run starts from a
                // fresh folder.
                Directory.Delete(dir, true);
                return output;
            }
        }

        private static string Container(int id, string name, bool enabled, string content)
        {
            // A bool concatenates as "True" or "False", so enabled=true writes
            // <enable>True</enable>.
            return "<container><id>" + id + "</id><name>" + name + "</name><enable>" + enabled + "</enable>" + content + "</container>";
        }

        private static string Component(int id, string name, string type, int x, int y, string connectors = "")
        {
            // Connector XML is placed inside the component element, after its coordinates.
            return "<component><id>" + id + "</id><name>" + name + "</name><type>" + type + "</type><x>" + x + "</x><y>" + y + "</y>" + connectors + "</component>";
        }

        [Fact]
        public void ComponentsAreLaidOutAutomaticallyWithTheirTypeAndName()
        {
            string output = Run(Container(1, "Front end", false,
                Component(11, "Web", "Web Server", 9, 9) + Component(12, "Cache", "", 9, 9) + Component(13, "Orders DB", "Database", 9, 9)));

            // With CustomXY off, the given (9, 9) points never show: the shapes land at (1, 1),
            // (3, 1) and (1, 5). An empty type drops "Server".
            Assert.Equal("Shape 1 dropped: Web Server at (1, 1)\nShape 2 dropped: Server at (3, 1)\nShape 3 dropped: Database at (1, 5)\n"
                + "Shape 1 text: Web\nShape 2 text: Cache\nShape 3 text: Orders DB\n", output);
        }

        [Fact]
        public void AConnectorIsLabelledAndGluedBetweenTwoComponents()
        {
            string output = Run(Container(1, "Front end", false,
                Component(11, "Web", "", 1, 1, "<connector><id>12</id><name>reads</name></connector>") + Component(12, "Cache", "", 1, 1)));

            // The connector is shape 3, dropped after both components. Its BeginX goes to shape 1,
            // the component that lists it, and its EndX goes to shape 2, the component with id 12.
            Assert.EndsWith("Shape 3 text: reads\nShape 3 BeginX glued to shape 1\nShape 3 EndX glued to shape 2\n", output);
        }

        [Fact]
        public void CustomXYDropsEachComponentAtItsOwnPoint()
        {
            // CustomXY is passed as "TRUE", and each shape lands at its component's own x/y.
            string output = Run(Container(1, "Front end", false, Component(11, "Web", "", 2, 2) + Component(12, "Cache", "", 4, 2)), "TRUE");

            Assert.StartsWith("Shape 1 dropped: Server at (2, 2)\nShape 2 dropped: Server at (4, 2)\n", output);
        }

        [Fact]
        public void OnlyAnEnabledContainerGetsAShapeAroundItsOwnComponents()
        {
            string output = Run(Container(1, "Tools", false, Component(11, "Monitor", "", 1, 1))
                + Container(2, "Front end", true, Component(21, "Web", "", 1, 1) + Component(22, "Cache", "", 1, 1)), containerShape: "Classic");

            // The disabled container's component gets no container. "Classic" is the master name
            // printed for the container around shapes 2 and 3.
            Assert.Equal("Shape 1 dropped: Server at (1, 1)\nShape 1 text: Monitor\nShape 2 dropped: Server at (3, 1)\n"
                + "Shape 3 dropped: Server at (1, 5)\nShape 2 text: Web\nShape 3 text: Cache\n"
                + "Shape 4 container: Classic holding 2, 3\nShape 4 text: Front end\n", output);
        }

        [Fact]
        public void AContainerConnectorIsGluedFromTheContainerShape()
        {
            string output = Run(Container(1, "Front end", true, Component(11, "Web", "", 1, 1) + "<containerconnector><id>2</id><name>calls</name></containerconnector>")
                + Container(2, "Back end", true, Component(21, "Orders DB", "", 1, 1)));

            // Shapes 2 and 4 are the two container shapes, and shape 5 is the container connector
            // between them.
            Assert.EndsWith("Shape 5 text: calls\nShape 5 BeginX glued to shape 2\nShape 5 EndX glued to shape 4\n", output);
        }

        [Fact]
        public void AFailureIsReportedInsteadOfDropped()
        {
            string output = Run(Container(1, "Front end", false, Component(11, "Web", "Mainframe", 1, 1)));

            Assert.Equal("No master named Mainframe\n", output);
        }
    }
}
