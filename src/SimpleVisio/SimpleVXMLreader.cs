/*
 * Parses the input XML file named in the configuration into the Container models that Main draws.
 * A single LINQ query maps container elements to Containers, their component elements to
 * Components and those components' connector elements to Connectors. It also maps
 * containerconnector elements to container-level links. The query is lazy, so all conversion
 * happens in the closing foreach, and a missing element or a value Convert rejects throws there,
 * out of the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Drawing;
using SimpleVisio.Model;

namespace SimpleVisio
{
    class SimpleVXMLreader
    {
        private AppConfigReader appconf;

        public List<Container> visioContainers = new List<Container>();

        public SimpleVXMLreader(AppConfigReader appconf)
        {
            this.appconf = appconf;
            
            string inputXML = appconf.InputXML;
            
            XDocument diagramDoc = XDocument.Load(inputXML);

            // Descendants matches at any depth, so a nested container is listed on its own, and
            // its components also count toward the outer container.
            IEnumerable<Container> containers =
            from container in diagramDoc.Descendants("container")
            select new Container
            {
                // A missing id, name or enable element makes Element return null, and reading its
                // Value throws; enable must read true or false in any letter case, or
                // Convert.ToBoolean throws.
                id = Convert.ToInt32(container.Element("id").Value),
                name = container.Element("name").Value,
                enabled = Convert.ToBoolean(container.Element("enable").Value),
                components = new List<Component>(from component in container.Descendants("component")
                                                 select new Component
                                                 {
                                                     // x and y are read even when CustomXY is off, so
                                                     // both must be present and be integers.
                                                     id = Convert.ToInt32(component.Element("id").Value),
                                                     name = component.Element("name").Value,
                                                     type = component.Element("type").Value,
                                                     myPoint =
                                                         new Point(Convert.ToInt32(component.Element("x").Value),
                                                                   Convert.ToInt32(component.Element("y").Value)),
                                                     connectors =
                                                         new List<Connector>(from connector in component.Descendants("connector")
                                                                             select new Connector
                                                                                 {
                                                                                     // A connector with id 3 inside component 2 yields id
                                                                                     // 3, source "3" and destination "2".
                                                                                     id = Convert.ToInt32(connector.Element("id").Value),
                                                                                     name = connector.Element("name").Value,
                                                                                     source = connector.Element("id").Value,
                                                                                     destination = component.Element("id").Value
                                                                                 })


                                                 }),
                connectors =
                new List<Connector>(from connector in container.Descendants("containerconnector")
                                    select new Connector
                                    {
                                        // Container-level links follow the same pattern, with the
                                        // container's id as destination; only containerconnector
                                        // elements match here.
                                        id = Convert.ToInt32(connector.Element("id").Value),
                                        name = connector.Element("name").Value,
                                        source = connector.Element("id").Value,
                                        destination = container.Element("id").Value
                                    })
            };

            // Containers keep their document order, which sets the order in which Main draws them.
            foreach (Container container in containers)
            {
                visioContainers.Add(container);
            }
        }
    }
}
