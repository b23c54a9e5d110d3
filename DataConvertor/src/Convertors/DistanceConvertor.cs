/*
 * Converts lengths between centimetres and inches at 2.54 cm per inch.
 */
using System;

namespace DataConvertor.Convertors {
    class DistanceConvertor : IConvertor {
        public double Convert(double source, bool direction) {
            if (direction) {
                // True means cm to inch, so 254 gives 100.
                return source / 2.54;
            } else {
                // False converts back, so 100 inches gives 254 cm.
                return source * 2.54;
            }
        }

        public string GetName() {
            return "DistanceConvertor";
        }

        public string GetTitle() {
            return "cm                                                      inch";
        }
    }
}
