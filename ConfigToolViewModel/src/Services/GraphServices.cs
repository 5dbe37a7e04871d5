/*
 * Splits a 0/1 adjacency matrix into connected components and orders the vertices inside each. The
 * constructor does all the work. A first depth-first pass ignores edge direction to group
 * vertices, then the visited array is cleared. A second pass follows only outgoing edges and
 * stamps each vertex with its finish time, and each group is sorted by that stamp.
 * GetConnectedComponents returns the stored result, with components listed by their lowest vertex
 * index.
 */
using System.Collections.Generic;

namespace ConfigToolViewModel.Services
{
    internal class GraphServices
    {
        private readonly int nbVertex;

        /// <summary>
        /// Square matrix; a 1 at [i, j] is an edge from i to j, and any other value counts as no
        /// edge.
        /// </summary>
        private readonly int[,] adjacentVertices;

        /// <summary>
        /// 1 marks a visited vertex; both passes share it, hence the fresh array between them.
        /// </summary>
        private int[] hasBeenVisited;

        private readonly List<List<int>> connectedComponents;

        private int visitIndex;

        public GraphServices(int[,] adjacentVertices)
        {
            nbVertex = adjacentVertices.GetLength(0);
            this.adjacentVertices = adjacentVertices;
            hasBeenVisited = new int[nbVertex];
            connectedComponents = new List<List<int>>();
            visitIndex = 0;

            List<List<int>> connectedComponentsUnsorted = FindConnectedComponents();

            hasBeenVisited = new int[nbVertex];
            int[] index = GetLastIndexVisits();

            SortConnectedComponents(connectedComponentsUnsorted, index);
        }

        public List<List<int>> GetConnectedComponents()
        {
            return connectedComponents;
        }

        private void SortConnectedComponents(List<List<int>> connectedComponentsUnsorted, int[] lastIndexVisits)
        {
            var connectedComponentByLastIndexVisits = new List<SortedDictionary<int, int>>();
            foreach (var connectedComponent in connectedComponentsUnsorted)
            {
                var indexedDevice = new SortedDictionary<int, int>();
                for (int i = 0; i < connectedComponent.Count; i++)
                {
                    // Finish times are distinct, because visitIndex only grows and each vertex
                    // finishes once, so Add never meets a duplicate key. The SortedDictionary then
                    // yields vertices by ascending finish time.
                    indexedDevice.Add(lastIndexVisits[connectedComponent[i]], connectedComponent[i]);
                }

                connectedComponentByLastIndexVisits.Add(indexedDevice);
            }

            foreach (var componentWithIndex in connectedComponentByLastIndexVisits)
            {
                var component = new List<int>();
                foreach (var node in componentWithIndex)
                {
                    component.Add(node.Value);
                }
                connectedComponents.Add(component);
            }
        }

        private List<List<int>> FindConnectedComponents()
        {
            var connectedComponentsUnsorted = new List<List<int>>();
            for (int i = 0; i < nbVertex; i++)
            {
                var connectedComponent = new List<int>();
                if (hasBeenVisited[i] != 1)
                {
                    DfsConnectedComponents(i, connectedComponent);
                    connectedComponentsUnsorted.Add(connectedComponent);
                }
            }
            return connectedComponentsUnsorted;
        }

        private int[] GetLastIndexVisits()
        {
            int[] visitLastIndex = new int[nbVertex];
            for (int i = 0; i < nbVertex; i++)
            {
                if (hasBeenVisited[i] != 1)
                {
                    DfsTopologicalOrder(i, visitLastIndex);
                }
            }
            return visitLastIndex;
        }

        private void DfsConnectedComponents(int i, List<int> connectedComponent)
        {
            hasBeenVisited[i] = 1;
            connectedComponent.Add(i);
            for (int j = 0; j < nbVertex; j++)
            {
                if (hasBeenVisited[j] != 1)
                {
                    // Checking both [i, j] and [j, i] makes this pass undirected, so a vertex
                    // joins a component whichever way its edge points.
                    if (adjacentVertices[i, j] == 1 || adjacentVertices[j, i] == 1)
                    {
                        DfsConnectedComponents(j, connectedComponent);
                    }
                }
            }
        }

        /// <summary>
        /// visitIndex rises on entry and again on exit, and the exit value is stored. For edges
        /// 0→1→2 starting at 0: enter 0 (1), enter 1 (2), enter 2 (3), finish 2 (4), finish 1 (5),
        /// finish 0 (6). Sorting then gives [2, 1, 0], with the end of the chain first.
        /// </summary>
        private void DfsTopologicalOrder(int i, int[] visitLastIndex)
        {
            hasBeenVisited[i] = 1;
            visitIndex += 1;
            for (int j = 0; j < nbVertex; j++)
            {
                if (hasBeenVisited[j] != 1 && adjacentVertices[i, j] == 1)
                {
                    DfsTopologicalOrder(j, visitLastIndex);
                }
            }
            visitIndex += 1;
            visitLastIndex[i] = visitIndex;
        }
    }
}
