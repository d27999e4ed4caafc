/*
 * Kinds of value a parameter can hold, from text, numbers, booleans and Guids to image paths and
 * PDF links. The members use default numbering from zero, so StringType is 0 and PDFUrlType is 6;
 * reordering them changes those numbers.
 */
namespace ClassDefinitions
{
    public enum ValType
    {
        /// <summary>
        /// Text
        /// </summary>
        StringType,

        /// <summary>
        /// Integer - developer need't specify it, type is available by value property
        /// </summary>
        IntType,

        /// <summary>
        /// Float
        /// </summary>
        DecimalType,

        /// <summary>
        /// Boolean
        /// </summary>
        BooleanType,

        /// <summary>
        /// Guid value enter by user
        /// </summary>
        GuidType,

        /// <summary>
        /// For image path setting
        /// </summary>
        ImagePathType,

        /// <summary>
        /// For PDF url embedding
        /// </summary>
        PDFUrlType
    }
}
