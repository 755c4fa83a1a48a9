/*
 * A plain holder for an employee's id, name and salary, set once by the constructor. Only the id
 * is exposed, and ToString renders all three fields on separate lines.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;


    class Employee
    {
      private int Id;
      private string Name;
      private double Salary;

      public Employee(int id, string name, double salary)
      {
         Id = id;
         Name = name;
         Salary = salary;
      }

      public int ID
      {
         get { return Id; }
      }

      public override string ToString()
      {
         return "Id:" + Id.ToString() + "\n" +
                "Name:" + Name + "\n" +
                "Salary:" + Salary.ToString();
      }

    }
