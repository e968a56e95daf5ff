/*
 * Builds a Visio drawing from the parsed diagram in two passes. The first pass creates a document
 * from the start template and drops each container's components onto the active page in one batch.
 * It labels them and, for enabled containers, wraps them in a container shape; every dropped shape
 * is recorded in shapesMap under its XML id. The second pass draws connectors by looking both ends
 * up in shapesMap, so every shape must exist before any link is drawn. Any exception ends the run
 * with exit code 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Interop.Visio;
using System.Drawing;
using SimpleVisio.Model;
using SimpleVisio.Util;

namespace SimpleVisio
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                AppConfigReader appconf = new AppConfigReader();
                SimpleVXMLreader diagram = new SimpleVXMLreader(appconf);

                Microsoft.Office.Interop.Visio.Application visioApp = new Microsoft.Office.Interop.Visio.Application();
                Documents visioDocs = visioApp.Documents;

                // The grid point and pagedirection carry over between containers, so the automatic
                // layout continues across them instead of restarting at (1,1) for each one.
                Point nextPoint = new Point(1, 1);

                // Maps the XML id of a component or an enabled container to its shape; both kinds
                // share one id space, and Add throws on a repeated id.
                var shapesMap = new Dictionary<int, Microsoft.Office.Interop.Visio.Shape>();
                var shapeIndexMap = new Dictionary<int, dynamic>();

                Microsoft.Office.Interop.Visio.Document backgroundDoc =
                    visioDocs.AddEx(appconf.STARTTEMPLATE,
                        Microsoft.Office.Interop.Visio.VisMeasurementSystem.visMSUS, 0, 0);

                Microsoft.Office.Interop.Visio.Page page = visioApp.ActivePage;

                Microsoft.Office.Interop.Visio.Masters masters = backgroundDoc.Masters;

                // Starts at MOVEDOWN because each component flips the direction before using it,
                // so the first automatic step moves right.
                CoOrdinates.Direction pagedirection = CoOrdinates.Direction.MOVEDOWN;

                foreach (Container container in diagram.visioContainers)
                {
                    // These are the parallel inputs for DropManyU: one master per shape, and a
                    // flat list of coordinates with x then y for each shape, in the same order.
                    List<dynamic> mastersList = new List<dynamic>();
                    List<Double> pointsList = new List<double>();
                    int i = 0;
                    foreach (Component component in container.components)
                    {
                        i++;
                        // An empty type falls back to the Server master; a name that the
                        // template's masters lack makes the indexer throw.
                        string masterName = "Server";
                        if (component.type.Length > 0)
                            masterName = component.type;
                        Microsoft.Office.Interop.Visio.Master master = masters[masterName];
                        mastersList.Add(master);
                        // With CustomXY each shape lands at its own component's x/y; otherwise at
                        // the point computed after the previous component.
                        Point point = appconf.CustomXY ? component.myPoint : nextPoint;
                        pointsList.Add(Convert.ToDouble(point.X));
                        pointsList.Add(Convert.ToDouble(point.Y));

                        // Toggles between the two enum values: MOVEDOWN (1) gives |1-1| = 0, which
                        // is MOVERIGHT, and MOVERIGHT (0) gives |0-1| = 1, which is MOVEDOWN.
                        pagedirection = (CoOrdinates.Direction)Math.Abs((int)pagedirection - 1);
                        if (appconf.CustomXY)
                        {
                            nextPoint = component.myPoint;
                        }
                        else
                        {
                            nextPoint = CoOrdinates.getNextPoint(nextPoint, pagedirection);
                        }                        
                    }

                    // A container with no components drops nothing, not even its container shape,
                    // so its id never enters shapesMap and any connector to it throws in the
                    // second pass.
                    if (i > 0)
                    {
                        dynamic[] arr = mastersList.ToArray();
                        double[] positions = pointsList.ToArray();
                        Array outShapeIDs;
                        // Drops all of this container's shapes in one call; outShapeIDs lists
                        // their shape ids in the order of arr, which lets the next loop pair each
                        // id with its component by position.
                        page.DropManyU(arr, positions, out outShapeIDs);
                        short[] shapeIDs = (short[])outShapeIDs;
                        int s = 0;
                        Window window = visioApp.ActiveWindow;
                        short flag = 2;
                        foreach (Component component in container.components)
                        {
                            Shape s1 = page.Shapes.get_ItemFromID16(shapeIDs[s++]);
                            s1.Text = component.name;
                            component.shape = s1;
                            container.index = s1.Index;
                            shapesMap.Add(component.id, component.shape);
                            shapeIndexMap.Add(component.id, s1.Index);
                            // Each component joins the window selection, and DropContainer below
                            // encloses that selection.
                            window.Select(s1, flag);
                        }

                        if (container.enabled)
                        {
                            Microsoft.Office.Interop.Visio.Master containerMaster = getContainer(visioApp, visioDocs, appconf.BASICVSS, appconf.containerShape);
                            Microsoft.Office.Interop.Visio.Shape cs = page.DropContainer(containerMaster, window.Selection);
                            cs.Text = container.name;
                            container.shape = cs;
                            container.index = cs.Index;
                            shapesMap.Add(container.id, container.shape);
                            shapeIndexMap.Add(container.id, cs.Index);
                        }

                        // Clearing the selection keeps this container's shapes out of the next
                        // container's selection.
                        window.DeselectAll();
                    }
                }
                
                // Runs only after every shape has been dropped, so a connector may point at a
                // shape that belongs to a later container.
                foreach (Container container in diagram.visioContainers)
                {
                    foreach (Component component in container.components)
                    {
                        foreach (Connector connector in component.connectors)
                        {
                            Microsoft.Office.Interop.Visio.Master connectorMaster = masters["Dynamic Connector"];
                            // The link runs from this component to the shape whose id the
                            // connector carries; an id with no entry in shapesMap throws
                            // KeyNotFoundException.
                            Microsoft.Office.Interop.Visio.Shape shape1 = shapesMap[component.id];
                            Microsoft.Office.Interop.Visio.Shape shape2 = shapesMap[connector.id];
                            // Drops a connector from the connector tool at (4, 4); gluing both of
                            // its ends then moves it onto the two shapes.
                            Microsoft.Office.Interop.Visio.Shape connector1 = page.Drop(visioApp.ConnectorToolDataObject, 4, 4);
                            connector1.Text = connector.name;
                            ConnectShapes(shape1, shape2, connector1);
                        }
                    }
                        
                    foreach (Connector connector in container.connectors)
                    {
                        Microsoft.Office.Interop.Visio.Master connectorMaster =  masters["Dynamic Connector"];
                        // The container's own shape exists only if the container was enabled and
                        // had components; otherwise this lookup throws.
                        Microsoft.Office.Interop.Visio.Shape shape1 = shapesMap[container.id];
                        Microsoft.Office.Interop.Visio.Shape shape2 = shapesMap[connector.id];
                        Microsoft.Office.Interop.Visio.Shape connector1 = page.Drop(visioApp.ConnectorToolDataObject, 2, 2);
                        connector1.Text = connector.name;
                        ConnectShapes(shape1, shape2, connector1);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is reported; the exit code of 1 is how callers learn that the
                // run failed.
                Console.Error.WriteLine(e.Message);
                Environment.ExitCode = 1;
            }
        }

        /// <summary>
        /// Opens the stencil that vss names and returns the master that containerShape names from the
        /// built-in containers stencil.
        /// </summary>
        private static Microsoft.Office.Interop.Visio.Master getContainer(Microsoft.Office.Interop.Visio.Application app, Microsoft.Office.Interop.Visio.Documents docs, string vss, string containerShape)
        {
            short openFlag = (short)(VisOpenSaveArgs.visOpenRO | VisOpenSaveArgs.visOpenDocked);
            Microsoft.Office.Interop.Visio.Document docVSSBasic = docs.OpenEx(vss, openFlag);
            Microsoft.Office.Interop.Visio.Masters mastersVSSBasic = docVSSBasic.Masters;
            Microsoft.Office.Interop.Visio.Master containerMaster = mastersVSSBasic["Rounded Rectangle"];

            Microsoft.Office.Interop.Visio.VisBuiltInStencilTypes stencilConstant = VisBuiltInStencilTypes.visBuiltInStencilContainers;
            Microsoft.Office.Interop.Visio.VisMeasurementSystem units = VisMeasurementSystem.visMSDefault;

            short inBuiltOpenFlag = (short)VisOpenSaveArgs.visOpenHidden;
            string stencilPath = app.GetBuiltInStencilFile(stencilConstant, units);
            Microsoft.Office.Interop.Visio.Document inBuiltStencils = docs.OpenEx(stencilPath, inBuiltOpenFlag);
            Microsoft.Office.Interop.Visio.Masters containerMasters = inBuiltStencils.Masters;

            // The configured stencil's master is not what gets returned; a containerShape name
            // that the built-in stencil lacks makes this indexer throw.
            return containerMasters[containerShape];
        }

        private static void ConnectShapes(Microsoft.Office.Interop.Visio.Shape shape1,
                                  Microsoft.Office.Interop.Visio.Shape shape2,
                                  Microsoft.Office.Interop.Visio.Shape connector)
        {

            // Gluing the connector's begin and end cells to each shape's PinX cell attaches the
            // line to shape1 at its start and to shape2 at its end.
            Microsoft.Office.Interop.Visio.Cell BeginX = connector.Cells["BeginX"];
            BeginX.GlueTo(shape1.Cells["PinX"]);

            Microsoft.Office.Interop.Visio.Cell EndX = connector.Cells["EndX"];
            EndX.GlueTo(shape2.Cells["PinX"]);
        }
    }
}
