/*****************************************************************************************************
**                                                                                                  **
**                                         Class Horton Element                                     **
**                                                                                                  **
*****************************************************************************************************/


namespace RensaFen
{
   /// <summary>
   /// Plain data holder with three read/write values. It has no validation and no derived state, so
   /// any int or double, including zero, negatives or NaN, is kept exactly as set.
   /// </summary>
   public class HortonElement
    {

        //Private Member Variables
        private int ordine = 0;   // Order number of element  
        private double lung = 0D;  // Length of element
        private double area = 0D;  // Area of catchment

        //Public Properties
        public int Ordine 
        { 
            // Reads and writes go straight to the backing field. A new instance reports zero until
            // the property is assigned.
            get {return ordine;} 
            set{ordine=value;}
        }
        
        /// <summary>
        /// The code fixes no unit for Lung or Area and never converts either value.
        /// </summary>
        public double Lung 
        { 
            get {return lung;} 
            set{lung=value;}
        }
     
        public double Area 
        { 
            get {return area;} 
            set{area=value;}
        }    
    }
}
