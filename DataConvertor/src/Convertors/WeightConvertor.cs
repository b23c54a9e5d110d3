/*
 * Converts masses between kilograms and pounds at 0.45359237 kg per pound.
 */
using System;

namespace DataConvertor.Convertors {
    class WeightConvertor : IConvertor {
        public double Convert(double source, bool direction) {
            if (direction) {
                // kg to lbs: 1 kg gives about 2.2046 lbs.
                return source / 0.45359237;
            }
            else {
                // lbs to kg: 10 lbs gives 4.5359237 kg.
                return source * 0.45359237;
            }
        }

        public string GetName() {
            return "WeightConvertor";
        }

        public string GetTitle() {
            return "kg                                                      lbs";
        }
    }
}
