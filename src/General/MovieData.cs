/*
 * Holds a movie's name and a link string; GameConfig keeps a list of these in moviesConfig.
 */
using GarriNix.Attributes;

namespace GarriNix.General
{
    public class MovieData
    {
        public string movieName;
        public string urlLink;

        [Preserve]
        public MovieData()
        {
        }
    }
}
