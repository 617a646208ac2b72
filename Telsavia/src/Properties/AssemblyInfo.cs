using System.Runtime.CompilerServices;

// the tests reach the program's internal classes (TaskAllocator, the task managers) as its screens do
[assembly: InternalsVisibleTo("Telsavia.Tests")]
