/*
 * Holds one set of viewer settings as string properties, with no parsing, defaults or checks.
 * Every value stays null until set. This includes sizes, colors, rotations and the two layout
 * values, ribbon_layout_xml and document_layout_xml. Whoever reads them must parse and validate
 * them.
 */
using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class EnvInfoVO
    {
        public string no { get; set; }
        public string viewer_type { get; set; }
        public string font_type { get; set; }
        public string font_size { get; set; }
        public string pdf_open_type { get; set; }
        public string viewer_location_type { get; set; }
        public string ribbon_layout_xml { get; set; }
        public string listwin_pos_type { get; set; }
        public string listwin_size_type { get; set; }
        public string document_layout_xml { get; set; }
        /// <summary>
        /// Spelled as it stands, as is doc_current_rotaion; any by-name mapping must use these
        /// exact spellings.
        /// </summary>
        public string doc_all_rotaion { get; set; }
        public string doc_current_rotaion { get; set; }
        public string font_back_color { get; set; }
        public string private_tag { get; set; }
        public string public_tag { get; set; }
        public string square_tag { get; set; }
        public string circle_tag { get; set; }
        public string line_tag { get; set; }
        public string text_tag { get; set; }
        public string underline_tag { get; set; }
        public string save { get; set; }
        public string snapshot { get; set; }
        public string print { get; set; }
        public string page_move { get; set; }
        public string hand_tool { get; set; }
        public string page_tap_type { get; set; }
        public string pdf_back_color { get; set; }
        public string view_fit { get; set; }
    }
}
