/*
 * One link; its id names the shape at the far end.
 */
namespace SimpleVisio.Model
{
    public class Connector
    {
        public int id { get; set; }
        public string source { get; set; }
        public string destination { get; set; }
        public string name { get; set; }
    }
}
